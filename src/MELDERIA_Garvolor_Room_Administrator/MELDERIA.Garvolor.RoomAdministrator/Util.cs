/*
 * Builds a list of room definitions from a semicolon-separated file named roomlist.txt, read from
 * the folder of the executing assembly, with one RoomInfo per line. GridRowInfo carries the same
 * text fields plus a number and a Revit ElementId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

using Autodesk.Revit.DB;

namespace MELDERIA.Garvolor.RoomAdministrator
{
    class Util
    {
        public static List<RoomInfo> GetRoomDefinitions()
        {
            List<RoomInfo> roomListInfo = new List<RoomInfo>();
            // The whole file is read at once, so a missing file throws here before any rows are
            // built.
            var lines = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "roomlist.txt"), Encoding.Default);

            foreach (string line in lines)
            {
                // Each line needs at least six fields. A shorter or empty line throws
                // IndexOutOfRangeException, and any fields after the sixth are ignored.
                string[] values = line.Split(';');
                // The first field is the description and the second is the name, so "A;B;..."
                // gives name "B" and description "A".
                var name = values[1].Trim();
                var description = values[0].Trim();
                var pts = values[2].Trim();
                var lokalkategori = values[3].Trim();
                var bsabs = values[4].Trim();
                var bsabsString = values[5].Trim();

                RoomInfo info = new RoomInfo()
                {
                    name = name,
                    description = description,
                    pts = pts,
                    lokalkategori = lokalkategori,
                    bsabs = bsabs,
                    bsabs_benamning = bsabsString
                };
                
                roomListInfo.Add(info);
            }
            return roomListInfo;
        }
    }

    internal struct GridRowInfo
    {
        public string name;
        public string description;
        public string pts;
        public string number;
        public string lokalkategori;
        public string bsabs;
        public string bsabs_benamning;
        public ElementId elementId;
    }

    public struct RoomInfo
    {
        public string name;
        public string description;
        public string pts;
        public string lokalkategori;
        public string bsabs;
        public string bsabs_benamning;
    }
}
