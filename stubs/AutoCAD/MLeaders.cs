// Stand-in for AutoCAD's multileaders and multileader styles (AutoCAD can't be had here). A drawing keeps its
// styles by name in a dictionary that always holds "Standard"; one of them is current. A multileader holds its
// text (contents, location, height) and the points its leader lines start from; the drawing file keeps them as
// Contents and LeaderPoints. Only the members the plug-in calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum ContentType { NoneContent = 0, BlockContent = 1, MTextContent = 2, ToleranceContent = 3 }

    public class MLeaderStyle : DBObject
    {
        public string Name { get; set; } = "";
    }

    public class MLeader : Entity
    {
        internal string contents = "";
        internal List<Point3d> leaderPoints = new List<Point3d>();

        public ContentType ContentType { get; set; }
        public ObjectId MLeaderStyle { get; set; }
        public Point3d TextLocation { get; set; }
        public double TextHeight { get; set; } = 2.5;

        /// <summary>A copy of the leader's text; setting it takes that text's contents, location and height.</summary>
        public MText MText
        {
            get => new MText { Contents = contents, Location = TextLocation, TextHeight = TextHeight };
            set
            {
                AssertWriteEnabled();
                contents = value.Contents;
                TextLocation = value.Location;
                TextHeight = value.TextHeight;
            }
        }

        /// <summary>Adds a leader line from the point to the text and returns its index.</summary>
        public int AddLeaderLine(Point3d point)
        {
            AssertWriteEnabled();
            leaderPoints.Add(point);
            return leaderPoints.Count - 1;
        }
    }

    public partial class Database
    {
        private ObjectId mleaderStyle;

        /// <summary>The dictionary of multileader styles: the plain dictionary that holds them.</summary>
        public ObjectId MLeaderStyleDictionaryId =>
            Roots.OfType<DBDictionary>().First(d => d.GetType() == typeof(DBDictionary) && d.entries.Any(e => e.Value.Object is MLeaderStyle)).ObjectId;

        /// <summary>The current multileader style.</summary>
        public ObjectId MLeaderstyle
        {
            get => mleaderStyle;
            set => mleaderStyle = value;
        }

        private void AddDefaultMLeaderStyle()
        {
            DBDictionary styles = Roots.OfType<DBDictionary>().FirstOrDefault(d => d.GetType() == typeof(DBDictionary) && d.entries.Any(e => e.Value.Object is MLeaderStyle))
                ?? (DBDictionary)AddObject(new DBDictionary(), null);
            if (!styles.Contains("Standard")) styles.entries.Add(new KeyValuePair<string, ObjectId>("Standard", AddObject(new MLeaderStyle { Name = "Standard" }, styles).ObjectId));
            if (mleaderStyle.Object == null) mleaderStyle = styles.GetAt("Standard");
        }
    }
}
