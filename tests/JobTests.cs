/*
 * Loads KML through the real Open menu, then checks the tree, the point list, the check buttons
 * and the WPT and PLT files that are written. Each test builds its own Ui, so each gets a fresh
 * main window and temporary folder. Trip is the shared sample: three waypoints and two tracks, one
 * of them split over two LineStrings.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OziGoogle.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Home's coordinates are wrapped in newlines and spaces, and Walk's second LineString
        /// separates its points with a newline and a tab, so parsing must trim and split on any
        /// whitespace.
        /// </summary>
        const string Trip =
            "<Folder><name>Waypoints</name>"
            + "<Placemark><name>Home</name><Point><coordinates>\n    37.6,55.7,100\n  </coordinates></Point></Placemark>"
            + "<Placemark><name>Lake</name><Point><coordinates>38.1,56.2,0</coordinates></Point></Placemark>"
            + "<Placemark><name>Hill</name><Point><coordinates>39.0,57.0,200</coordinates></Point></Placemark>"
            + "</Folder><Folder><name>Tracks</name>"
            + "<Folder><name>Route</name><Placemark><LineString><coordinates>37.6,55.7,100 37.7,55.8,0</coordinates></LineString></Placemark></Folder>"
            + "<Folder><name>Walk</name><Placemark><LineString><coordinates>30,50,0 31,51,0</coordinates></LineString></Placemark>"
            + "<Placemark><LineString><coordinates>32,52,0\n\t33,53,0</coordinates></LineString></Placemark></Folder>"
            + "</Folder>";

        /// <summary>
        /// Returns the text of one subitem column for every row, in list order.
        /// </summary>
        static string[] Column(ListView list, int sub)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[sub].Text).ToArray();
        }

        [Fact]
        public void OpenShowsFoldersAndListsTheirPoints()
        {
            using (Ui ui = new Ui())
            {
                ui.Open(Trip);
                TreeNode root = ui.Tree.Nodes.Cast<TreeNode>().Single();
                // The root node shows the full path of the opened file, which Ui.Open always names
                // trip.kml.
                Assert.Equal(Path.Combine(ui.Dir, "trip.kml"), root.Text);
                Assert.Equal(new[] { "Путевые точки", "Пути" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // A track folder with two LineStrings is one track holding all their points.
                Assert.Equal(new[] { "Route", "Walk" }, root.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));

                // Selecting the waypoint node fills the list with named points, and each one is
                // ticked on load.
                ui.Select(0, 0);
                Assert.Equal(new[] { "Имя", "Долгота", "Широта", "Высота" }, ui.List.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(new[] { "Home", "Lake", "Hill" }, Column(ui.List, 0));
                Assert.True(ui.List.Items.Cast<ListViewItem>().All(i => i.Checked));

                // Path 0,1,1 is root, then the track node, then Walk. Its four longitudes show
                // both LineStrings joined in file order, and the first column switches to a point
                // number.
                ui.Select(0, 1, 1);
                Assert.Equal(new[] { "№", "Долгота", "Широта", "Высота" }, ui.List.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                Assert.Equal(new[] { "30", "31", "32", "33" }, Column(ui.List, 1));

                // A second file replaces both lists: no Waypoints folder leaves none, and every
                // Tracks folder adds its tracks.
                ui.Open("<Folder><name>Tracks</name><Folder><name>A</name></Folder></Folder>"
                    + "<Folder><name>Tracks</name><Folder><name>B</name></Folder></Folder>");
                Assert.Equal(new[] { "A", "B" }, ui.Tree.Nodes[0].Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                ui.Select(0, 0);
                Assert.Empty(ui.List.Items);
            }
        }

        [Fact]
        public void BadFileGivesFormatError()
        {
            using (Ui ui = new Ui())
            {
                // An unclosed element makes the error box appear; Answer records its text in
                // ui.Shown, and no tree is left behind.
                ui.Open("<Folder>");
                Assert.Contains("Недопустимый формат данных!", ui.Shown);
                Assert.Empty(ui.Tree.Nodes);

                // Well-formed XML is not enough: a point with only two coordinate values and no
                // altitude is rejected too.
                ui.Open("<Folder><name>Waypoints</name><Placemark><Point><coordinates>37.6,55.7</coordinates></Point></Placemark></Folder>");
                Assert.Contains("Недопустимый формат данных!", ui.Shown);
            }
        }

        [Fact]
        public void CheckButtonsActOnSelectedRowsElseAll()
        {
            using (Ui ui = new Ui())
            {
                ui.Open(Trip);
                ui.Select(0, 0);
                // Nothing is selected, so unchecking applies to every row.
                ui.Item(ui.Toolbar, "toolStripAllUncheck").PerformClick();
                Assert.True(ui.List.Items.Cast<ListViewItem>().All(i => !i.Checked));

                // With only Lake selected, checking changes just that row and the others stay
                // unticked.
                ui.List.Items[1].Selected = true;
                ui.Item(ui.Toolbar, "toolStripAllCheck").PerformClick();
                Assert.Equal(new[] { false, true, false }, ui.List.Items.Cast<ListViewItem>().Select(i => i.Checked));
            }
        }

        [Fact]
        public void SaveWaypointsWritesTickedRows()
        {
            using (Ui ui = new Ui())
            {
                ui.Open(Trip);
                ui.Select(0, 0);
                // Unticking Lake must keep it out of the written file.
                ui.List.Items[1].Checked = false;
                string wpt = Path.Combine(ui.Dir, "out.wpt");
                // The tree's context menu saves through a file dialog, and Answer types the wpt
                // path into it.
                ui.Answer(ui.Item(ui.Tree.ContextMenuStrip, "MnuItemSaveAs"), wpt);

                // Shown ends as trip, so the dialog offered the source file's base name and no
                // message box followed.
                Assert.Equal("trip", ui.Shown);
                // Only ticked rows are written, numbered from 1, so Hill becomes 2. Latitude comes
                // before longitude, and altitude is converted to whole feet: 100 m gives 328 and
                // 200 m gives 656.
                Assert.Equal(new[]
                {
                    "OziExplorer Waypoint File Version 1.1", "WGS 84", "Reserved 2", "garmin",
                    "1, Home, 55.7, 37.6,,,,,,,,0,0,0,328,10,0,25,0,0,2,,,",
                    "2, Hill, 57.0, 39.0,,,,,,,,0,0,0,656,10,0,25,0,0,2,,,",
                }, File.ReadAllLines(wpt));
                // The status bar reports the full path that was written.
                Assert.Equal("Путевые точки записаны в файл: " + wpt, ui.Item(ui.Control<StatusStrip>("statusBar"), "status").Text);
            }
        }

        [Fact]
        public void SaveTrackWritesPlt()
        {
            using (Ui ui = new Ui())
            {
                ui.Open(Trip);
                // Selects Route, the first track under the track node.
                ui.Select(0, 1, 0);
                string plt = Path.Combine(ui.Dir, "out.plt");
                ui.Answer(ui.Item(ui.Toolbar, "toolStripSave"), plt);

                // The save dialog offers the track's name as the file name.
                Assert.Equal("Route", ui.Shown);
                // The line after the track header holds 2, matching the two points. Each point
                // uses the same foot conversion, and the first point carries 1 in its third field
                // where the second carries 0.
                Assert.Equal(new[]
                {
                    "OziExplorer Track Point File Version 2.1", "WGS 84", "Altitude is in Feet", "Reserved 3",
                    "0,2,255,Route,0,0,2,255", "2",
                    "55.7, 37.6,1,328,,,,",
                    "55.8, 37.7,0,0,,,,",
                }, File.ReadAllLines(plt));
            }
        }
    }
}
