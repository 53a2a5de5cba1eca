/*
 * Loads a KML document chosen by the user and pulls two kinds of data from it: placemark points
 * from folders named Waypoints, and coordinate runs from the subfolders of folders named Tracks.
 * It shows them in a tree and a checkable list, and can write them out as plain-text waypoint and
 * track files. The open handler fills the waypoints and tracks fields and then calls View to build
 * the tree. Selecting a tree node calls ViewWaypoints or ViewPath, which fill the list from those
 * fields. Coordinates stay as text until saving, when heights are parsed and converted from metres
 * to feet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using System.IO;

namespace OziGoogle
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Rebuilt on every load with the prefix ns bound to the root's default namespace. It is
        /// reused for the track subfolder queries, which run on separate copies of the document.
        /// </summary>
        XmlNamespaceManager manager;
        /// <summary>
        /// Both lists stay null until a file is loaded, and each load fills them anew.
        /// </summary>
        List<waypoint> waypoints;
        

        List<track> tracks; 

        /// <summary>
        /// InitializeComponent also hooks up the menu, tree, toolbar and list events that drive the
        /// rest of this class.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();


            
        }

        /// <summary>
        /// The whole load runs inside one try. Any parse or format error shows a message box, and
        /// View is then not called, so the tree keeps showing the previous file.
        /// </summary>
        private void mnuMainItemOpen_Click(object sender, EventArgs e)
        {
            try
            {
                dlgOpenFile.Filter = "Google Earth (*.kml)|*.kml|XML files (*.xml)|*.xml|All files (*.*)|*.*";
                // Any result other than Cancel goes ahead with loading the chosen file.
                if(dlgOpenFile.ShowDialog() != DialogResult.Cancel)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched.
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(dlgOpenFile.FileName);

                    XmlElement root = xmldoc.DocumentElement;
                    // KML elements sit in a default namespace. XPath cannot match a default
                    // namespace without a prefix, so the root's xmlns value is read here and bound
                    // to ns below.
                    string url = root.GetAttribute("xmlns");


                    XPathNavigator navigator = xmldoc.CreateNavigator();
                    manager = new XmlNamespaceManager(navigator.NameTable);

                    manager.AddNamespace("ns", url);


                    // Matches every Folder at any depth whose name child is exactly Waypoints.
                    object list = navigator.Select("descendant::ns:Folder[ns:name=\"Waypoints\"]",manager);

                    if (list is XPathNodeIterator)
                    {
                        XPathNodeIterator List = (XPathNodeIterator)list;
                        // Each load starts a new list, so points from an earlier file are dropped.
                        waypoints = new List<waypoint>();


                        while (List.MoveNext())
                        {
                            XmlDocument xmldoc2 = new XmlDocument();
                            // Each matched folder is reparsed as its own document.
                            // GetElementsByTagName then finds Placemark elements anywhere inside
                            // it, by their unprefixed names.
                            xmldoc2.LoadXml(List.Current.OuterXml);

                            XmlNodeList GEptLists = xmldoc2.GetElementsByTagName("Placemark");
                            for (int t = 0; t < GEptLists.Count; t++)
                            {
                                string name = "?";
                                string Long = "0";
                                string Lat = "0";
                                string Height = "0";
                                
                                XmlDocument xmldoc3 = new XmlDocument();
                                xmldoc3.LoadXml(GEptLists.Item(t).OuterXml);


                                // Takes the first name element in the placemark in document order.
                                // A placemark without one keeps the name "?".
                                XmlNodeList GEptList_Names = xmldoc3.GetElementsByTagName("name");

                                if (GEptList_Names.Count > 0)
                                {
                                    name = GEptList_Names.Item(0).InnerText;
                                }
                                XmlNodeList GEptList_Coordinates = xmldoc3.GetElementsByTagName("coordinates");
                                // Placemarks without a coordinates element are skipped. The text
                                // is split on commas into longitude, latitude and height in that
                                // order. For example, "37.6,55.7,152.4" gives Long 37.6, Lat 55.7
                                // and Height 152.4. A string with fewer than three parts throws
                                // and ends the whole load in the catch below.
                                if (GEptList_Coordinates.Count > 0)
                                {
                                    string Coordinates = GEptList_Coordinates.Item(0).InnerText.Trim();
                                    string[] str_Coordinates = Coordinates.Split(new char[] { ',' });
                                    Long = str_Coordinates[0];
                                    Lat = str_Coordinates[1];
                                    Height = str_Coordinates[2];
                                    waypoints.Add(new waypoint(name, Long, Lat, Height));
                                }
                            }
                        }
                    }


                    // Paths ********************************************

                    list = navigator.Select("descendant::ns:Folder[ns:name=\"Tracks\"]", manager);

                    if (list is XPathNodeIterator)
                    {
                        XPathNodeIterator List = (XPathNodeIterator)list;
                        // Like the waypoint list, the track list is replaced on every load.
                        tracks = new List<track>();


                        while (List.MoveNext())
                        {
                            XmlDocument xmldoc2 = new XmlDocument();
                            xmldoc2.LoadXml(List.Current.OuterXml);

                            XPathNavigator nav = xmldoc2.CreateNavigator();

                            // The navigator starts at the copy's document node, so * is the Tracks
                            // folder itself. Each Folder directly inside it becomes one track.
                            object list_path = nav.Select("*/ns:Folder",manager);

                            if (list_path is XPathNodeIterator)
                            {
                                XPathNodeIterator List_path = (XPathNodeIterator)list_path;
                                while (List_path.MoveNext())
                                {
                                    string Name = "?";
                                    XmlDocument xmldoc3 = new XmlDocument();
                                    xmldoc3.LoadXml(List_path.Current.OuterXml);


                                    XmlNodeList GEptList_Names = xmldoc3.GetElementsByTagName("name");

                                    if (GEptList_Names.Count > 0)
                                    {
                                        Name = GEptList_Names.Item(0).InnerText;
                                    }

                                    // All coordinates elements in the subfolder feed the same
                                    // track, so several line parts are joined into one list in
                                    // document order.
                                    XmlNodeList GEptList_Coordinates = xmldoc3.GetElementsByTagName("coordinates");

                                    
                                    // This local list hides the waypoints field, so these points
                                    // belong only to the track built below.
                                    List<waypoint> waypoints = new List<waypoint>();
                                    for (int i = 0; i < GEptList_Coordinates.Count; i++)
                                    {
                                        // Tuples are split on any run of white space. Only
                                        // pieces with exactly three comma-separated parts become
                                        // points; any other piece is skipped.
                                        string Coordinates = GEptList_Coordinates.Item(i).InnerText.Trim();
                                        string[] str_Coordinates = Coordinates.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                                        for (int p = 0; p < str_Coordinates.Length; p++)
                                        {
                                            string[] values = str_Coordinates[p].Split(new char[] {','});
                                            string Long = "0";
                                            string Lat = "0";
                                            string Height = "0";
                                            if(values.Length == 3)
                                            { 
                                                Long = values[0];
                                                Lat = values[1];
                                                Height = values[2];
                                                // The point number p+1 counts within one coordinates
                                                // element, so it restarts for each element. For
                                                // example, the second tuple of track Walk is named
                                                // Walk_point_2.
                                                waypoints.Add(new waypoint(Name + "_point_" + (p+1).ToString(), Long, Lat, Height));
                                            }
                                        }
                                    }
                                    // A subfolder that yields no valid tuples still adds a track,
                                    // with an empty point list.
                                    tracks.Add(new track(Name,waypoints));
                                }
                            }
                        }
                    }
                    View();
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message + "\nНедопустимый формат данных!");
            }
        }
        /// <summary>
        /// Builds the tree from scratch. The root shows the full path of the opened file. Its first
        /// child is keyed Waypoints and its second is keyed Tracks, and selection and saving depend
        /// on those keys and positions.
        /// </summary>
        private void View()
        {
            try
            {
                treeViewGPS.Nodes.Clear();
                TreeNode Root = treeViewGPS.Nodes.Add(dlgOpenFile.FileName);

                Root.Nodes.Add("Waypoints","Путевые точки");

                TreeNode pathNode = Root.Nodes.Add("Tracks","Пути");

                // Track nodes are added in list order without keys. Each node's Index therefore
                // equals its position in tracks, which ViewPath and SavePath2Ozi use to find the
                // track.
                for (int i = 0; i < tracks.Count; i++)
                {
                    pathNode.Nodes.Add(tracks[i].Name);
                }
            }
            catch (Exception Err)
            {
                status.Text = Err.Message;
            }
        }

        /// <summary>
        /// Fills the list with the points of track t, numbered from 1 and all checked. Columns and
        /// rows are cleared before the range check, so an out-of-range t leaves the list empty.
        /// </summary>
        private void ViewPath(int t)
        {
            try
            {
                listViewDetails.Columns.Clear();
                listViewDetails.Items.Clear();

                if (t < tracks.Count)
                {
                    listViewDetails.Columns.Add("№");

                    listViewDetails.Columns.Add("Долгота");

                    listViewDetails.Columns.Add("Широта");

                    listViewDetails.Columns.Add("Высота");



                    for (int i = 0; i < tracks[t].waypoints.Count; i++)
                    {
                        ListViewItem item = listViewDetails.Items.Add((i + 1).ToString());
                        item.SubItems.Add(tracks[t].waypoints[i].Long);
                        item.SubItems.Add(tracks[t].waypoints[i].Lat);
                        item.SubItems.Add(tracks[t].waypoints[i].Height);
                        item.Checked = true;
                    }
                    // Column widths can only be shared out once the columns exist, so this runs
                    // after they are added.
                    listViewDetails_Tab();    
                }
            }
            catch(Exception Err)
            {
                status.Text = Err.Message;
            }
        }
        /// <summary>
        /// Fills the list with one checked row per waypoint in load order. SaveWaypoints2Ozi relies
        /// on that order when it reads the check marks by index.
        /// </summary>
        private void ViewWaypoints()
        {
            try
            {
                listViewDetails.Items.Clear();
                listViewDetails.Columns.Clear();


                listViewDetails.Columns.Add("Имя");

                listViewDetails.Columns.Add("Долгота");

                listViewDetails.Columns.Add("Широта");

                listViewDetails.Columns.Add("Высота");



                for (int i = 0; i < waypoints.Count; i++)
                {
                    ListViewItem item = listViewDetails.Items.Add(waypoints[i].Name);
                    item.SubItems.Add(waypoints[i].Long);
                    item.SubItems.Add(waypoints[i].Lat);
                    item.SubItems.Add(waypoints[i].Height);
                    item.Checked = true;
                }
                listViewDetails_Tab();
            }
            catch (Exception Err)
            {
                status.Text = Err.Message;
            }
        }

        /// <summary>
        /// Shares the list width evenly across its columns using integer division, so any remainder
        /// is dropped. For example, a width of 386 with 4 columns gives each column 96. With no
        /// columns nothing changes.
        /// </summary>
        private void listViewDetails_Tab()
        {
            try
            {
                if (listViewDetails.Columns.Count > 0)
                {
                    int nWidth = listViewDetails.Width / listViewDetails.Columns.Count;
                    foreach (ColumnHeader it in listViewDetails.Columns)
                    {
                        it.Width = nWidth;
                    }
                }
            }
            catch (Exception Err)
            {
                status.Text = Err.Message;
            }
        }

        /// <summary>
        /// Keeps column widths in step with the list as the form is resized.
        /// </summary>
        private void listViewDetails_Resize(object sender, EventArgs e)
        {
            listViewDetails_Tab();
        }

        /// <summary>
        /// Only the node keyed Waypoints and the children of the node keyed Tracks change the list.
        /// Selecting the root has a null parent, so the exception lands in the catch and the list
        /// stays as it was.
        /// </summary>
        private void treeViewGPS_AfterSelect_1(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode parent = e.Node.Parent;
                if (e.Node.Name == "Waypoints")
                {
                    ViewWaypoints();
                }
                if (parent.Name == "Tracks")
                {
                    ViewPath(e.Node.Index);
                }
            }
            catch(Exception Err)
            {
                status.Text = Err.Message;
            }
        }

        /// <summary>
        /// Shared by the tree's context menu item and the toolbar save button. A child of the root
        /// at index 0 (the Waypoints node) saves waypoints, and the Tracks node itself saves
        /// nothing. A node two levels down saves the track at its index. With no selection, or with
        /// the root selected, the exception ends in the status bar.
        /// </summary>
        private void MnuItemSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode Node = treeViewGPS.SelectedNode;
                TreeNode parent = Node.Parent;

                if (parent.Parent == null)
                {
                    if (Node.Index == 0) SaveWaypoints2Ozi();
                }
                else
                {
                    SavePath2Ozi(Node.Index);
                }
            }
            catch (Exception Err)
            {
                status.Text = Err.Message;
            }
        }


        /// <summary>
        /// Writes the checked waypoints after a four-line header. Row i of the list is read as
        /// waypoint i, so the list must be showing waypoints when this runs.
        /// </summary>
        private void SaveWaypoints2Ozi()
        {
            try
            {
                dlgSaveFile.Filter = "OziExplorer waypoints (*.wpt)|*.wpt";

                FileInfo Info = new FileInfo(dlgOpenFile.FileName);

                // The suggested save name is the opened file's name up to its last dot. For
                // example, trip.kml becomes trip, and a name without a dot is kept whole.
                int lastIndex = Info.Name.LastIndexOf('.');
                if (lastIndex < 0) lastIndex = Info.Name.Length;

                dlgSaveFile.FileName = Info.Name.Substring(0, lastIndex);

                if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                {
                    StringBuilder Str_Save = new StringBuilder();
                    Str_Save.AppendLine("OziExplorer Waypoint File Version 1.1");
                    Str_Save.AppendLine("WGS 84");
                    Str_Save.AppendLine("Reserved 2");
                    Str_Save.AppendLine("garmin");

                    // p counts only checked rows, so numbering stays consecutive. If rows 1 and 3
                    // are checked, they are written as 1 and 2.
                    int p = 1;
                    for (int i = 0; i < waypoints.Count; i++)
                    {
                        if (listViewDetails.Items[i].Checked)
                        {
                            Str_Save.Append(p.ToString() + ", ");
                            Str_Save.Append(waypoints[i].Name + ", ");
                            Str_Save.Append(waypoints[i].Lat + ", ");
                            Str_Save.Append(waypoints[i].Long + ",");
                            Str_Save.Append(",,,,,,");
                            Str_Save.Append(",");
                            Str_Save.Append("0,0,0,");
                            double m = double.Parse(waypoints[i].Height, cult);
                            // Metres are divided by 0.3048 to give feet, then rounded to a whole
                            // number. For example, 152.4 m gives 500.
                            int Height = (int)Math.Round((m / 0.3048), 0);
                            Str_Save.Append(Height.ToString() + ",");
                            Str_Save.Append("10,");
                            Str_Save.Append("0,");
                            Str_Save.Append("25,");
                            Str_Save.Append("0,0,2,,,");
                            Str_Save.AppendLine();
                            p++;
                        }
                    }
                    // Creates or overwrites the chosen file only after the whole text is built, so
                    // a parse error above leaves no partial file.
                    using (StreamWriter outfile = new StreamWriter(dlgSaveFile.FileName))
                    {
                        outfile.Write(Str_Save);
                    }
                    status.Text = "Путевые точки записаны в файл: " + dlgSaveFile.FileName;
                }
            }
            catch (Exception Err)
            {
                status.Text = Err.Message;
            }
        }

        /// <summary>
        /// Parsing heights with this culture makes "." the decimal separator whatever the user's
        /// system locale is.
        /// </summary>
        private CultureInfo cult = new CultureInfo("en-US");

        /// <summary>
        /// Writes every point of track nTrack regardless of the list's check marks. The header line
        /// before the points holds the total point count, and each point line gives latitude,
        /// longitude, a flag that is 1 only for the first point, and height in feet. Unlike the
        /// other handlers, errors here are shown in a message box.
        /// </summary>
        private void SavePath2Ozi(int nTrack)
        {
            try
            {
                if ((nTrack >= 0) && (nTrack < tracks.Count))
                {
                    dlgSaveFile.Filter = "OziExplorer tracks (*.plt)|*.plt";

                    dlgSaveFile.FileName = tracks[nTrack].Name;

                    if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                    {
                        StringBuilder Str_Save = new StringBuilder();
                        Str_Save.AppendLine("OziExplorer Track Point File Version 2.1");
                        Str_Save.AppendLine("WGS 84");
                        Str_Save.AppendLine("Altitude is in Feet");
                        Str_Save.AppendLine("Reserved 3");
                        Str_Save.Append("0,");
                        Str_Save.Append("2,");
                        Str_Save.Append("255,");
                        Str_Save.Append( tracks[nTrack].Name + ",");
                        Str_Save.Append("0,");
                        Str_Save.Append("0,");
                        Str_Save.Append("2,");
                        Str_Save.AppendLine("255");
                        Str_Save.AppendLine(tracks[nTrack].waypoints.Count.ToString());
                        for (int i = 0; i < tracks[nTrack].waypoints.Count; i++)
                        {
                            Str_Save.Append(tracks[nTrack].waypoints[i].Lat + ", ");
                            Str_Save.Append(tracks[nTrack].waypoints[i].Long+ ",");
                            if (i == 0)
                            {
                                Str_Save.Append("1,");
                            }
                            else
                            {
                                Str_Save.Append("0,");
                            }
                            double m = double.Parse(tracks[nTrack].waypoints[i].Height, cult);
                            
                            int Height = (int)Math.Round((m / 0.3048),0);
                            
                            Str_Save.Append(Height.ToString() + ",");

                            Str_Save.Append(",");
                            Str_Save.Append(",");
                            Str_Save.Append(",");
                            Str_Save.AppendLine();
                        }
                        using (StreamWriter outfile = new StreamWriter(dlgSaveFile.FileName))
                        {
                            outfile.Write(Str_Save);
                        }
                        status.Text = "Путь сохранён в файле: " + dlgSaveFile.FileName;
                    }
                    
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }

        private void listViewDetails_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        private void toolStripAllCheck_Click(object sender, EventArgs e)
        {
            
            SetCheck(true);
        }
        /// <summary>
        /// Applies the value to the selected rows when any are selected, and otherwise to every
        /// row. Both collections are handled through IList so one loop serves both.
        /// </summary>
        private void SetCheck(bool value)
        {
            try
            {
                System.Collections.IList list;

                if (listViewDetails.SelectedItems.Count == 0)
                {
                    list = listViewDetails.Items;
                }
                else
                {
                    list = listViewDetails.SelectedItems;
                }

                foreach (ListViewItem it in list)
                {
                    it.Checked = value;
                }
            }
            catch (Exception Err)
            {
                status.Text = Err.Message;
            }

        }
        private void toolStripAllUncheck_Click(object sender, EventArgs e)
        {
            SetCheck(false);
        }

        /// <summary>
        /// Each click opens a new, non-modal window.
        /// </summary>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout frm = new frmAbout();
            frm.Show();
        }

        private void DocToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHelp frm = new frmHelp();
            frm.Show();
        }

        


    }

    /// <summary>
    /// Keeps the coordinate parts exactly as they appear in the file. Only Height is ever parsed to
    /// a number, and that happens at save time.
    /// </summary>
    class waypoint
    {
        public waypoint(string Name, string Long, string Lat, string Height)
        {
            _name = Name;
            _long = Long;
            _lat = Lat;
            _height = Height;
        }
        private string _name;
        public string Name{get{return _name;}}
        
        private string _long;
        public string Long { get { return _long; } }
        
        private string _lat;
        public string Lat { get { return _lat; } }

        private string _height;
        public string Height { get { return _height; } }

        public bool chk = true;
    }

    /// <summary>
    /// Holds the list it is given rather than a copy, so the loader's per-track list becomes the
    /// track's points.
    /// </summary>
    class track
    {
        public readonly string Name;
        public readonly List<waypoint> waypoints;
        public track(string name, List<waypoint> points)
        {
            Name = name;
            waypoints = points;
        }
    }
}
