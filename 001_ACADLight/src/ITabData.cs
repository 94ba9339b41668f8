/*
 * Holds a flux value and an ArrayList of intensity values, appended in order through AddIntVal.
 */
using System.Collections;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Windows;
using CALVINEX.Geometry;

namespace ACAD_Light
{
    class ITabData
    {
        public double Flux
        {
            get { return _flux; }
            set { _flux = value; }
        }

        public ArrayList IntVals
        {
            get { return _IntVals; }
            set { _IntVals = value; }
        }

        /// <summary>
        /// Appends to whichever list IntVals currently holds, so a list assigned through the setter
        /// receives later values.
        /// </summary>
        public void AddIntVal(double Intensity)
        {
            _IntVals.Add(Intensity);
        }

        private ArrayList _IntVals = new ArrayList();
        private double _flux;
    }
}
