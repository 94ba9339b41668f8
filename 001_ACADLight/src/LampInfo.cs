using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
using CALVINEX.Geometry;
using System.Linq;
using System.IO;
using System.Globalization;

namespace ACAD_Light
{
    public class LampInfo
    {
        // 2    -h
        //# PLE Code N   Load      I-Table          Std Start Std Run Std MF  MatNo  
        //4238136	Q:H250 G11				ES7-HE-Q2H25-G1             79.0000     	6	5500K	        1.5	        1	    0.85                  
        //4232085	Q:TD 7"F WH 4000K					1.25A    0.750  0.850


        // QHID575DD	Q:HID575D	                ES7-HE-Q3HID575D             120.0000
        
        public string PLECode { get; set; }
        public string Description { get; set; }
        public double Flux { get; set; }
        public string ITable { get; set; }
        public double StartCurrent { get; set; }
        public double RunCurrent { get; set; }
        public double MaintenanceFactor { get; set; }
        public int LogisticsMaterialNo { get; set; }

        /// <summary>
        /// Parses one tab-separated catalogue line. At least three fields are required, or indexing
        /// throws. Later fields are optional and keep their defaults when absent.
        /// </summary>
        public LampInfo(string DataLine)
        {
            string[] Splits = DataLine.Split('\t');
            PLECode = Splits[0];
            Description = Splits[1];
            
            // A flux that does not parse becomes NaN rather than throwing, so callers must check
            // for NaN.
            Flux = ParseInputDouble(Splits[2]);
            
            if (Splits.Count() > 3)
            {
                ITable = Splits[3];
            }
            if (Splits.Count() > 4)
            {
                StartCurrent = ParseInputDouble(Splits[4]);
            }
            if (Splits.Count() > 5)
            {
                RunCurrent = ParseInputDouble(Splits[5]);
            }
            if (Splits.Count() > 6)
            {
                MaintenanceFactor = ParseInputDouble(Splits[6]);
            }
            if (Splits.Count() > 7)
            {
                LogisticsMaterialNo = ParseInputInteger(Splits[7]);
            }
        }

        /// <summary>
        /// Returns all the Lamp Info from LampInfo.txt
        /// </summary>
        /// <param name="ITablePath">Folder that holds LampInfo.txt</param>
        /// <returns></returns>
        public static List<LampInfo> GetLampInfo(string ITablePath)
        {
            string FileContents;
            using (StreamReader sr = new StreamReader(Path.Combine(ITablePath, "LampInfo.txt")))
            {
                FileContents = sr.ReadToEnd();
            }

            // Get contents of file in a string array
            // each element should be a line in the file
            string[] Entries = FileContents.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);

            // If it doesn't start with a "*" select it to be processed
            var Filtered2 = (from e in Entries
                                              where !(e.StartsWith("*")) 
                                              select e);
            IEnumerable<LampInfo> Info = from f in Filtered2
                                          select new LampInfo(f);

            return Info.ToList();
        }

        #region Private helpers
        private double ParseInputDouble(string SourceString)
        {
            double Ret;
            if (double.TryParse(SourceString, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Ret))
            {
                return Ret;
            }
            return double.NaN;
        }

        /// <summary>
        /// A material number that does not parse is reported as 0.
        /// </summary>
        private int ParseInputInteger(string SourceString)
        {
            int Ret;
            if (int.TryParse(SourceString, out Ret))
            {
                return Ret;
            }
            return 0;
        }
        #endregion
    }
}
