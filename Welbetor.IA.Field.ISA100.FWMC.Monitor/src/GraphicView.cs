/*
 * Shows one tab per network area, each holding a read-only graph map of that area's devices plus
 * gateway status icons and two buttons that toggle link paths and node tags. UpdateGUIFromData is
 * the entry point: it tears down every existing tab, keeping each map's scroll offset and size and
 * the button positions, then rebuilds the pages from the supplied LocalData and reapplies those
 * values. TabButtonSetList holds the per-tab show/hide choices and scrollPosDict holds the scroll
 * offsets, both keyed by the tab's Name, so a rebuilt tab with the same area name and network ID
 * gets its previous state back. Clicking a gateway icon looks that gateway up in the current data
 * and opens its detail dialog or a context menu. Closing the window only hides it, unless the MDI
 * parent is closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Threading;

using Northwoods.Go;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class GraphicView : Form
    {
        /// <summary>
        /// Snapshot from the last UpdateGUIFromData call. It is also handed to commonMethod, and
        /// the gateway lookups and menu handlers read it.
        /// </summary>
        private LocalData currentData;
        /// <summary>
        /// Shared helper that receives the same data, accessor and ACL on each update and handles
        /// node editing and node context menus on the maps.
        /// </summary>
        private GraphicCommonMethod commonMethod;
        private AccessControlList ACL;
        /// <summary>
        /// Gateway picked by the last left double-click or right-click on a status icon. The
        /// context menu item handlers act on it, and it is null when the icon's tag matched no
        /// gateway.
        /// </summary>
        private YFGWData selectYFGW;
        private MNTAccessor accessor;
        /// <summary>
        /// Status of the area being built. It is reset to Normal for each page, updated by
        /// reference during node creation, then mapped to the tab's Tag colour; after a rebuild it
        /// holds the last area's value.
        /// </summary>
        public TabStatus tabstat;
        /// <summary>
        /// These only hold the result of GetTabButtonSetList during a button click; the lasting
        /// per-tab state is kept in TabButtonSetList.
        /// </summary>
        private bool isPathVisible = true;
        private bool isTagVisible = true;
        /// <summary>
        /// Last gateway context menu shown, kept so UpdateGUIFromData can close it before the pages
        /// it belongs to are disposed.
        /// </summary>
        private ContextMenuStrip ctMenu;
        /// <summary>
        /// Two characters per tab Name: the first is 1 when node tags are hidden and the second is
        /// 1 when link paths are hidden, so 00 shows both and 11 hides both. Entries are never
        /// removed, so the choices survive rebuilds.
        /// </summary>
        private Dictionary<String, String> TabButtonSetList = new Dictionary<string, string>();
        /// <summary>
        /// Replaced by the size of the last disposed map view on each rebuild, so a map resized
        /// with the window keeps that size on new pages.
        /// </summary>
        private Size mapViewSize = new Size(1000, 450); //parent's size
        /// <summary>
        /// Offset of each map view inside its tab; TapPage_SizeChanged subtracts it, plus 2 pixels,
        /// from the page size.
        /// </summary>
        private Point mapViewLocation = new Point(0, 38);//parent's location
        /// <summary>
        /// Starting positions for the tag and path buttons. They are overwritten with the live
        /// positions before each rebuild, because the buttons are anchored right and move when the
        /// window is resized.
        /// </summary>
        private Point locationOfbtnCtrlTag = new Point(900, 0);//parent's location
        private Point locationOfbtnCtrlPath = new Point(787, 0);//parent's location
        /// <summary>
        /// Control names used to find the per-page controls again, since the pages are built in
        /// code and no fields point at those controls.
        /// </summary>
        private const string nameOfbtnCtrlTag = "buttonCtrlTagVisible";
        private const string nameOfbtnCtrlPath = "buttonCtrlPathVisible";
        private const string nameOflabelYFGW = "labelYFGW";
        private const string nameOfpictureBoxYFGW1 = "pictureBoxYFGW1";
        private const string nameOfpictureBoxYFGW2 = "pictureBoxYFGW2";
        /// <summary>
        /// Map view scroll offset per tab Name. It is cleared and refilled from the old map views
        /// at the start of each rebuild, and updated on every map scroll.
        /// </summary>
        private Dictionary<string, Point> scrollPosDict = new Dictionary<string, Point>();
        /// <summary>
        /// Form-level AutoScroll offset, written by GraphicView_Scroll and reapplied by
        /// ResotreScrollValue.
        /// </summary>
        private Point scrollPoint;//Maintain, every time focus change, update scroll position!!!
        /// <summary>
        /// Write-only. Sets DefaultCursor on the first map view found on each existing tab; tabs
        /// created by a later rebuild do not get it.
        /// </summary>
        public Cursor GraphCursor {
            set
            {
                foreach (TabPage tabpage in graphicTabControMapView.TabPages)
                {
                    foreach (Control ctrl in tabpage.Controls)
                    {
                        ISA100GraphMapView mapview = ctrl as ISA100GraphMapView;
                        if (mapview != null)
                        {
                            mapview.DefaultCursor = value;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The designer layout comes first so the tab control exists before any data arrives; pages
        /// are only created by UpdateGUIFromData.
        /// </summary>
        public GraphicView()        
        {
            InitializeComponent();
            commonMethod = new GraphicCommonMethod();
        }

        /// <summary>
        /// Rebuilds every area tab from data, in a required order. The old map views are read for
        /// size, scroll and button positions before they are disposed, the selected index is
        /// restored only after all new pages exist, and scroll is restored after the selection. Any
        /// exception is logged and not rethrown, which leaves whatever pages were built up to that
        /// point.
        /// </summary>
        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, UserGroup currGrp, AccessControlList acl)
        {
            commonMethod.ACL = acl;
            ACL = acl;
            this.accessor = accessor;

            currentData = data;
            commonMethod.currentData = data;
            commonMethod.accessor = accessor;

            //update last update time
            {
                // The time comes from the gateway system time in the data's general info and is
                // formatted by the shared string helper.
                String dateString = YFGWStr.ToMNTStr(currentData.GeneralInfor.YFGW410SysTime, StrType.SysTime);
                labelUpdateTime.Text = String.Format("Last update:{0}", dateString);
            }
            // Remembered so the same tab position can be selected again after the rebuild if the
            // new area list is long enough.
            int preIndex = graphicTabControMapView.SelectedIndex;
            scrollPosDict.Clear();
            try
            {
                // The open menu's items act on a gateway from the old data, so it is closed before
                // the rebuild.
                if (ctMenu != null)
                {
                    ctMenu.Close();
                }

                foreach (TabPage tap in this.graphicTabControMapView.TabPages)
                {
                    foreach (Control ctrl in tap.Controls)
                    {
                        ISA100GraphMapView mapview = ctrl as ISA100GraphMapView;
                        if (mapview != null)
                        {
                            // For each old page, the map view's size and scroll offset and the
                            // current button positions are captured before disposal; for size and
                            // positions, the last page visited wins.
                            mapViewSize = mapview.Size;
                            PreserveScrollValueForMapView(mapview, tap);
                            mapview.Dispose();
                        }
                        if (ctrl is Button)
                        {
                            if( String.Compare(ctrl.Name, nameOfbtnCtrlTag) == 0)
                            {
                                locationOfbtnCtrlTag = ctrl.Location;
                            }
                            else if (String.Compare(ctrl.Name, nameOfbtnCtrlPath) == 0)
                            {
                                locationOfbtnCtrlPath = ctrl.Location;
                            }
                        }
                    }
                    tap.Dispose();
                }
                // Empties the collection so the new pages start at index 0, in the same order as
                // AreaList.
                this.graphicTabControMapView.TabPages.Clear();

                // One page per area, added in list order. Tab names are built from the area name
                // and network ID, which ties each page to its saved scroll and button state.
                foreach (AreaData a in currentData.AreaList)
                {
                    CreateAndAddAreaPageCtrlByData(a);
                }

                //for tab's index changed
                if (graphicTabControMapView.TabCount > preIndex && preIndex != -1)
                {
                    // Example: with tab 2 selected and three areas in the new data, tab 2 is
                    // selected again; with only two areas the selection is left as the tab control
                    // set it. Changing the index also runs
                    // OnGraphicTabControl_SelectedIndexChanged for that page.
                    graphicTabControMapView.SelectedIndex = preIndex;
                }

                // The form scroll is restored first, then each page's map scroll from
                // scrollPosDict, matched by page Name.
                ResotreScrollValue("UpdateGUIFromData", Thread.CurrentThread.ManagedThreadId.ToString());
                foreach (TabPage areaPage in this.graphicTabControMapView.TabPages)
                {
                    foreach (Control ctrl in areaPage.Controls)
                    {
                        ISA100GraphMapView mapview = ctrl as ISA100GraphMapView;
                        if (mapview != null)
                        {
                            RestoreScrollValueForMapView(mapview, areaPage,"UpdateGUIFromData",Thread.CurrentThread.ManagedThreadId.ToString());
                            break;
                        }
                    }
                }

                // The buttons are created hidden, so this call is what shows each one whose
                // position does not overlap the label or icons.
                SetButtonsVisible();
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the caller never sees them.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Builds one area page in this order: the tab, then the fixed header controls, then the
        /// map view and its nodes, then the saved tag/path state and the tab colour. The icon
        /// picture boxes must exist before the nodes are added, because node creation is given them
        /// and their images are checked afterwards.
        /// </summary>
        private void CreateAndAddAreaPageCtrlByData(AreaData area)
        {
            //first create TabPerArea(TabPage)
            TabPage newTabPage = new TabPage(area.currentAreaInfo.AreaName + "(" + area.currentAreaInfo.NetworkID + ")");
            // Name equals the caption; for example, an area Plant1 with network ID 5 gives
            // Plant1(5). This Name is the key into TabButtonSetList and scrollPosDict.
            newTabPage.Name = newTabPage.Text;
            newTabPage.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                 | AnchorStyles.Left)
                 | AnchorStyles.Right;
            // A resize of any page refits the map views on every page; see TapPage_SizeChanged.
            newTabPage.SizeChanged += TapPage_SizeChanged;
            this.graphicTabControMapView.TabPages.Add(newTabPage);
            // Two YFGW Status Icon(PictureBox), one YFGW Label(Label), two Buttons(Control) into newTabPage
            InitAreaPage(newTabPage);
            
            //set ctrl hide or not
            PictureBox yfgwPIC = null;
            PictureBox yfgwPIC2 = null;
            // Finds the two icons by name among the controls InitAreaPage just added.
            foreach (Control ctr in newTabPage.Controls)
            {
                if (ctr is PictureBox)
                {
                    switch (ctr.Name)
                    {
                        case nameOfpictureBoxYFGW1:
                            yfgwPIC = ctr as PictureBox;
                            break;
                        case nameOfpictureBoxYFGW2:
                            yfgwPIC2 = ctr as PictureBox;
                            break;
                        default:
                            break;
                    }
                }
            }

            //second create ISA100MapView
            ISA100GraphMapView graphMapView = new ISA100GraphMapView(); 
            // mapViewSize carries over the previous map view's size, while the document itself is
            // always 1000x450.
            SetGraphMapViewDefaultProperties(graphMapView, mapViewSize, area);
            graphMapView.TabStop = false;
            graphMapView.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                 | AnchorStyles.Left)
                 | AnchorStyles.Right;
            // Focus on the map reapplies the form scroll, and each map scroll records the offset
            // for the selected tab.
            graphMapView.GotFocus += MapView_GotFocus;
            graphMapView.HorizontalScrollBar.Scroll += MapView_Scroll;
            graphMapView.VerticalScrollBar.Scroll += MapView_Scroll;

            // Add graphMapView into newTabPage
            newTabPage.Controls.Add(graphMapView);
            
            // Create Icon(PictureBox) and nodeBrush, label(GoText) on graphMapView and dataCtl, add them to graphMapView
            tabstat = TabStatus.Normal;
            // Fills the map with this area's nodes, is given both gateway icons, and may change
            // tabstat from Normal.
            GraphicCommonMethod.AddIconNodeToMapViewForGraphicView(graphMapView, area, currentData, yfgwPIC, yfgwPIC2, ref tabstat);
            // Each icon is shown only if it has an image after node creation.
            if (yfgwPIC.Image == null)
            {
                yfgwPIC.Visible = false;
            }
            else
            {
                yfgwPIC.Visible = true;
            }
            if (yfgwPIC2.Image == null)
            {
                yfgwPIC2.Visible = false;
            }
            else
            {
                yfgwPIC2.Visible = true;
            }
            // Set Button's TextAndIcon and color by the tabpage's controls!!
            SetButtonTextAndIconProByTabPage(newTabPage);
            // The Tag colour is what the owner-drawn tab header reads, and any colour other than
            // Transparent makes the caption bold. A tabstat value other than these three leaves
            // Tag unset.
            switch (tabstat)
            {
                case TabStatus.WARN:
                    newTabPage.Tag = Color.Red;
                    break;
                case TabStatus.Normal:
                    newTabPage.Tag = Color.Transparent;
                    break;
                case TabStatus.INFO:
                    newTabPage.Tag = Color.Yellow;
                    break;
            }
        }

        /// <summary>
        /// Records the offset of the first map view on the selected tab rather than the sender's,
        /// through PreserveScrollValueForMapView.
        /// </summary>
        private void MapView_Scroll(object sender, ScrollEventArgs e)
        {
            if (this.graphicTabControMapView.SelectedTab != null)
            {
                TabPage selectionPage = this.graphicTabControMapView.SelectedTab;
                if(selectionPage != null)
                {
                    foreach (Control c in selectionPage.Controls)
                    {
                        ISA100GraphMapView graphMapView = c as ISA100GraphMapView;
                        if (graphMapView != null)
                        {
                            PreserveScrollValueForMapView(graphMapView, selectionPage);
                            break;
                        }
                    }
                }
            }
        }

        // draw additional items for Tab control page text
        private void OnGraphicTabControMapView_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner draw paints only the caption text, in black: bold when the page's Tag colour
            // is not Transparent and regular otherwise, and the colour itself is never painted.
            // The text box starts at the item's top-left and is the measured text width plus 3
            // pixels. The index is checked against the page count, and any exception is logged.
            try
            {
                if (e != null && graphicTabControMapView != null && graphicTabControMapView.TabPages.Count > 0 && e.Index < graphicTabControMapView.TabPages.Count)
                {
                    string tabText = graphicTabControMapView.TabPages[e.Index].Text;
                    // Tag holds the Color set by CreateAndAddAreaPageCtrlByData.
                    Color tabColor = (Color)graphicTabControMapView.TabPages[e.Index].Tag;
                    SizeF stringsize;

                    RectangleF bounds = e.Bounds;
                    // bold if color change
                    if (tabColor != Color.Transparent)
                    {
                        stringsize = GetStringSize(tabText, true);
                    }
                    else
                    {
                        stringsize = GetStringSize(tabText, false);
                    }
                    bounds = new RectangleF(bounds.X, bounds.Y, stringsize.Width + 3, stringsize.Height);
                    
                    if (tabColor != Color.Transparent)
                    {             
                        // The tab control's designer font is already bold, so it is used as is
                        // here.
                        e.Graphics.DrawString(tabText, graphicTabControMapView.Font, new SolidBrush(Color.Black), bounds);
                    }
                    else
                    {
                        Font regularFont = new Font(graphicTabControMapView.Font, FontStyle.Regular);
                        e.Graphics.DrawString(tabText, regularFont, new SolidBrush(Color.Black), bounds);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Measures on a temporary Graphics of the form, using the tab control's font or its bold
        /// variant, and disposes the Graphics before returning.
        /// </summary>
        private SizeF GetStringSize(string text, bool bolded)
        {
            Graphics g = this.CreateGraphics();
            SizeF stringsize;
            if (bolded == true)
            {
                stringsize = g.MeasureString(text, new Font(graphicTabControMapView.Font, FontStyle.Bold));
            }
            else
            {
                stringsize = g.MeasureString(text, graphicTabControMapView.Font);
            }
            g.Dispose();
            return stringsize;
        }

        /// <summary>
        /// Adds the fixed header that every area page carries: the gateway label at (16,11), two
        /// 16x16 status icons at x 79 and 104, and the tag and path buttons at the remembered
        /// positions. Other methods find these controls by the name constants, so the names must
        /// stay as they are. Both buttons start hidden until SetButtonsVisible runs its overlap
        /// check.
        /// </summary>
        private void InitAreaPage(TabPage areaPage)
        {
            //Label
            Label label = new System.Windows.Forms.Label();
            Font regularFont = new Font(graphicTabControMapView.Font, FontStyle.Regular);
            {
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(16, 11);
                label.Name = nameOflabelYFGW;
                label.Size = new System.Drawing.Size(57, 15);
                label.TabIndex = 0;
                label.Text = "YFGW410";
                label.Font = regularFont;
            }
            
            //pictureBoxYFGW
            PictureBox pictureBoxYFGW = new PictureBox();
            {
                pictureBoxYFGW.Location = new System.Drawing.Point(79, 10);
                pictureBoxYFGW.Name = nameOfpictureBoxYFGW1;
                pictureBoxYFGW.Size = new System.Drawing.Size(16, 16);
                pictureBoxYFGW.TabIndex = 1;
                pictureBoxYFGW.TabStop = false;
                // Both icons share the same handlers; the clicked icon's Tag decides which gateway
                // is used.
                pictureBoxYFGW.MouseDoubleClick += new MouseEventHandler(OnPictureBoxYFGW_DoubleClick);
                pictureBoxYFGW.MouseClick += OnYFGWPicturContextMenuClick;
            }
            PictureBox pictureBoxYFGW2 = new PictureBox();
            {
                pictureBoxYFGW2.Location = new System.Drawing.Point(104, 10);
                pictureBoxYFGW2.Name = nameOfpictureBoxYFGW2;
                pictureBoxYFGW2.Size = new System.Drawing.Size(16, 16);
                pictureBoxYFGW2.TabIndex = 1;
                pictureBoxYFGW2.TabStop = false;
                pictureBoxYFGW2.MouseDoubleClick += new MouseEventHandler(OnPictureBoxYFGW_DoubleClick);
                pictureBoxYFGW2.MouseClick += OnYFGWPicturContextMenuClick;
            }

            //button
            Button btnHidePath = new Button();
            {
                // This is the tags button: it takes the tag button's name, position and click
                // handler.
                btnHidePath.Location = locationOfbtnCtrlTag;
                btnHidePath.Name = nameOfbtnCtrlTag;
                btnHidePath.Size = new System.Drawing.Size(100, 38);
                btnHidePath.TabIndex = 2;
                btnHidePath.TabStop = false;
                btnHidePath.Text = "Hide Tags";
                btnHidePath.UseVisualStyleBackColor = true;
                btnHidePath.Font = regularFont;
                btnHidePath.Click += new EventHandler(OnButtonCtrlTagVisible_Click);
                btnHidePath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                btnHidePath.Visible = false;
            }
            Button btnCtrlPath = new Button();
            {
                btnCtrlPath.Location = locationOfbtnCtrlPath;
                btnCtrlPath.Name = nameOfbtnCtrlPath;
                btnCtrlPath.Size = new System.Drawing.Size(100, 38);
                btnCtrlPath.TabIndex = 2;
                btnCtrlPath.TabStop = false;
                btnCtrlPath.Text = "Hide Paths";
                btnCtrlPath.UseVisualStyleBackColor = true;
                btnCtrlPath.Font = regularFont;
                btnCtrlPath.Click += new EventHandler(OnButtonCtrlPathVisible_Click);
                btnCtrlPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                btnCtrlPath.Visible = false;
            }

            // Add ctrls
            areaPage.Controls.Add(btnHidePath); //Button
            areaPage.Controls.Add(btnCtrlPath); //Button
            areaPage.Controls.Add(label);       //Label
            areaPage.Controls.Add(pictureBoxYFGW);//PictureBox
            areaPage.Controls.Add(pictureBoxYFGW2);//PictureBox
        }

        /// <summary>
        /// Called when a page is created and when a page is selected. The first time a page Name is
        /// seen it registers 00 and changes nothing. On later calls it sets both captions and
        /// applies the saved visibility to the map, with a caption reading Hide when that layer is
        /// shown; for example, state 10 gives Show Tags and Hide Paths, with labels hidden and
        /// links shown.
        /// </summary>
        private void SetButtonTextAndIconProByTabPage(TabPage areaPage)
        {
            Button ctrl = null;
            Button ctrl2 = null;
            foreach (Control ctr in areaPage.Controls)
            {
                switch (ctr.Name)
                {
                    case nameOfbtnCtrlTag:
                        ctrl2 = (Button)ctr;
                        break;
                    case nameOfbtnCtrlPath:
                        ctrl = (Button)ctr;
                        break;
                    default:
                        break;
                }
            }

            // Pages with the same Name share one entry, so two areas with the same name and
            // network ID share their toggle state.
            if (TabButtonSetList.ContainsKey(areaPage.Name) == false)
            {
                TabButtonSetList.Add(areaPage.Name, "00");
            }
            else
            {
                if (ctrl != null && ctrl2 != null)
                {
                    switch (TabButtonSetList[areaPage.Name])
                    {
                        case "00":      //default button's text, means the button will be shown initlly
                            ctrl2.Text = "Hide Tags";
                            ctrl.Text = "Hide Paths";
                            SetCtrlTagViseble(true, areaPage);
                            SetPathVisible(true, areaPage);
                            break;
                        case "01":
                            ctrl2.Text = "Hide Tags";
                            ctrl.Text = "Show Paths";
                            SetCtrlTagViseble(true, areaPage);
                            SetPathVisible(false, areaPage);
                            break;
                        case "10":
                            ctrl2.Text = "Show Tags";
                            ctrl.Text = "Hide Paths";
                            SetCtrlTagViseble(false, areaPage);
                            SetPathVisible(true, areaPage);
                            break;
                        default:// case "11":
                            ctrl2.Text = "Show Tags";
                            ctrl.Text = "Show Paths";
                            SetCtrlTagViseble(false, areaPage);
                            SetPathVisible(false, areaPage);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns whether the layer named by the caption is currently shown, read from the saved
        /// state; the caption only selects paths or tags. Example: state 01 with Hide Tags gives
        /// true, and state 01 with Show Paths gives false. The tab Name must already be in
        /// TabButtonSetList, or the dictionary lookup throws.
        /// </summary>
        private bool GetTabButtonSetList(TabPage tab, string str )
        {
            bool isVisible = false;
            if ((str == "Hide Paths") || (str == "Show Paths"))// isHideTag 
            {
                if ((TabButtonSetList[tab.Name] == "00") || (TabButtonSetList[tab.Name] == "10"))
                {
                    isVisible = true;
                }
                else
                {
                    isVisible = false;
                }
            }
            else// isHidePath
            {
                if ((TabButtonSetList[tab.Name] == "00") || (TabButtonSetList[tab.Name] == "01"))
                {
                    isVisible = true;
                }
                else
                {
                    isVisible = false;
                }
            }
            return isVisible;
        }

        /// <summary>
        /// Records a click from the new caption. Show Tags means tags were just hidden, so the
        /// first character becomes 1, and Hide Tags clears it; paths and the second character work
        /// the same way. Example: 10 with Show Paths gives 11. Each branch tests only one state,
        /// and any other value takes its else branch.
        /// </summary>
        private void EditTabButtonSetList(TabPage tab, string str)
        {
            switch (str)
            {
                case "Show Tags":
                    {
                        if (TabButtonSetList[tab.Name] == "00")
                        {
                            TabButtonSetList[tab.Name] = "10";
                        }
                        else//01
                        {
                            TabButtonSetList[tab.Name] = "11";
                        }
                    }
                    break;
                case "Hide Tags":
                    {
                        if (TabButtonSetList[tab.Name] == "10")
                        {
                            TabButtonSetList[tab.Name] = "00";
                        }
                        else//11
                        {
                            TabButtonSetList[tab.Name] = "01";
                        }
                    }
                    break;
                case "Show Paths":
                    {
                        if (TabButtonSetList[tab.Name] == "00")
                        {
                            TabButtonSetList[tab.Name] = "01";
                        }
                        else//10
                        {
                            TabButtonSetList[tab.Name] = "11";
                        }
                    }
                    break;
                default: //"Hide Paths":
                    {
                        if (TabButtonSetList[tab.Name] == "01")
                        {
                            TabButtonSetList[tab.Name] = "00";
                        }
                        else//11
                        {
                            TabButtonSetList[tab.Name] = "10";
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Makes the map view-only by turning off move, link, delete, copy, drag-out, drop and
        /// edit, and routes double-clicks and right-clicks on map objects to the handlers below.
        /// </summary>
        private void SetGraphMapViewDefaultProperties(ISA100GraphMapView ctrl, Size size, AreaData area)
        {
            ctrl.Name = "MapView";
            ctrl.Size = size;
            ctrl.Document.Size = new Size(1000, 450);
            ctrl.Location = new System.Drawing.Point(0, 38);
            ctrl.AllowMove = false;
            ctrl.AllowLink = false;
            ctrl.AllowDelete = false;
            ctrl.AllowCopy = false;
            ctrl.AllowDragOut = false;
            ctrl.AllowDrop = false;
            ctrl.AllowEdit = false;
            // A background image is set only when the area supplies image bytes.
            if (area.currentAreaInfo.ByteArrayForBackgroundImage != null)
            {
                Bitmap bitmapbackground = GetBitmapFromBytes(area.currentAreaInfo.ByteArrayForBackgroundImage);
                ctrl.BackgroundImage = bitmapbackground;
            }
            ctrl.ObjectDoubleClicked += OnGraphMapView_ObjectDoubleClicked;
            ctrl.ObjectContextClicked += OnGraphMapView_ObjectContextClicked;
        }

        /// <summary>
        /// The stream is not disposed because a Bitmap built from a stream needs that stream for
        /// the bitmap's lifetime.
        /// </summary>
        private Bitmap GetBitmapFromBytes(byte[] byteBuf)
        {
            MemoryStream ms = new MemoryStream(byteBuf);
            Bitmap img = new Bitmap(ms);
            return img;
        }

        /// <summary>
        /// Hides the window and cancels the close so the same instance and its state can be shown
        /// again; only a closing MDI parent lets the close proceed. WindowState is reset to Normal
        /// so the window does not reopen minimised.
        /// </summary>
        private void GraphicView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.MdiFormClosing)
            {
                this.Visible = false;
                WindowState = FormWindowState.Normal;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Left double-clicks only. The edit applies to the node that owns the clicked object.
        /// </summary>
        private void OnGraphMapView_ObjectDoubleClicked(object sender, GoObjectEventArgs e)
        {
            if (e.Buttons == MouseButtons.Left)
            {
                commonMethod.EditSingelNodeOnMapView(e.GoObject.ParentNode, currentData);
            }
        }

        private void OnGraphMapView_ObjectContextClicked(object sender, GoObjectEventArgs e)
        {
            // The sender is the map view, which becomes the menu's owner at the clicked view
            // point.
            commonMethod.CreateContexMenu(e.GoObject, currentData,e.ViewPoint,(Control)sender);
        }

        //func for area's map's button and YFGW
        private void OnButtonCtrlPathVisible_Click(object sender, EventArgs e)
        {
            // Toggles links on the page that owns the button. It reads the current state, flips
            // the caption, applies the opposite visibility, then records the new caption; the
            // caption must change first because EditTabButtonSetList reads it. Example: from state
            // 00, a click gives Show Paths, hides the links and saves 01.
            if (graphicTabControMapView.SelectedTab != null)
            {
                TabPage selectionPage = (sender as Button).Parent as TabPage;
                if(selectionPage != null)
                {
                    isPathVisible = GetTabButtonSetList(selectionPage, (sender as Button).Text);
                    if (isPathVisible)
                    {
                        (sender as Button).Text = "Show Paths";
                    }
                    else
                    {
                        (sender as Button).Text = "Hide Paths";
                    }
                    SetPathVisible(!isPathVisible, selectionPage);
                    EditTabButtonSetList(selectionPage, (sender as Button).Text);
                }
            }
        }

        private void OnButtonCtrlTagVisible_Click(object sender, EventArgs e)
        {
            // Same flow as the path button but for node labels. Example: from state 01, a click
            // gives Show Tags, hides the labels and saves 11.
            if (graphicTabControMapView.SelectedTab != null)
            {
                TabPage selectionPage = (sender as Button).Parent as TabPage;
                if (selectionPage != null)
                {
                    isTagVisible = GetTabButtonSetList(selectionPage, (sender as Button).Text);
                    if (isTagVisible)
                    {
                        (sender as Button).Text = "Show Tags";
                    }
                    else
                    {
                        (sender as Button).Text = "Hide Tags";
                    }
                    SetCtrlTagViseble(!isTagVisible,selectionPage);
                    EditTabButtonSetList(selectionPage, (sender as Button).Text);
                }
            }
        }

        /// <summary>
        /// Only the first map view on the page is changed, and every GoLink in its document gets
        /// the flag while nodes are left alone.
        /// </summary>
        private void SetPathVisible(bool IsPathVisible, TabPage areaPage)
        {
            foreach (Control c in areaPage.Controls)
            {
                ISA100GraphMapView graphMapView = c as ISA100GraphMapView;
                if (graphMapView != null)
                {
                    foreach (GoObject go in graphMapView.Document)
                    {
                        GoLink linkn = go as GoLink;
                        if (linkn != null)
                        {
                            linkn.Visible = IsPathVisible;
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Shows or hides the Label of each ISA100GraphNode in the page's first map view; the nodes
        /// themselves stay visible.
        /// </summary>
        private void SetCtrlTagViseble(bool IsTagVisible, TabPage areaPage)
        {
            foreach (Control c in areaPage.Controls)
            {
                ISA100GraphMapView graphMapView = c as ISA100GraphMapView;
                if (graphMapView != null)
                {
                    foreach (GoObject go in graphMapView.Document)
                    {
                        ISA100GraphNode graphNode = go as ISA100GraphNode;
                        if (graphNode != null)
                        {
                            graphNode.Label.Visible = IsTagVisible;
                        }
                    }
                    break;
                }
            }
        }

        //tabpage control cahnged, reset map path visable, and update map
        private void OnGraphicTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For the newly selected page, reapplies the saved tag/path state and captions, then
            // its saved map scroll.
            TabPage selectionPage = this.graphicTabControMapView.SelectedTab;
            if (selectionPage != null)
            {               
                SetButtonTextAndIconProByTabPage(selectionPage);
                foreach (Control c in selectionPage.Controls)
                {
                    ISA100GraphMapView graphMapView = c as ISA100GraphMapView;
                    if (graphMapView != null)
                    {
                        RestoreScrollValueForMapView(graphMapView, selectionPage, "SelectedIndexChanged", Thread.CurrentThread.ManagedThreadId.ToString());
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// selectYFGW is updated only when the sender is a PictureBox; the detail dialog then opens
        /// modally.
        /// </summary>
        private void OnPictureBoxYFGW_DoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PictureBox pic = sender as PictureBox;
                if (pic != null)
                {
                    selectYFGW = GetYFGWDataByPicture(pic);
                }    
                EditYFGW(selectYFGW);
            }
        }

        private void OnYFGWPicturContextMenuClick(object sender, MouseEventArgs e)
        {
            // Right-click only. A new menu is built each time for the matched gateway, and nothing
            // is shown when the icon's tag matches no gateway in the current data.
            if (e.Button == MouseButtons.Right)
            {
                PictureBox pic = (PictureBox)sender;
                selectYFGW = GetYFGWDataByPicture(pic);
                if (selectYFGW != null)
                {
                    ctMenu = new ContextMenuStrip();
                    ctMenu.LayoutStyle = ToolStripLayoutStyle.Flow;

                    AddMenuItemForYFGW(ctMenu);
                    // AddMenuItemForYFGW sets each item's enabled state from online status, and
                    // this loop then sets visibility per item from the ACL.
                    foreach (ToolStripMenuItem item in ctMenu.Items)
                    {
                        commonMethod.SetMenuItemVisibleByACL(ACL, item);
                    }
                    Point point = e.Location;
                    ctMenu.Show((Control)sender, point);
                }
            }
        }

        /// <summary>
        /// Adds three items: properties, active/standby change and restart. Properties and restart
        /// need the system to be online, and active/standby also needs isRD_Status_OK.
        /// </summary>
        private void AddMenuItemForYFGW(ContextMenuStrip menu)
        {
            //for edit YFGW only
            ToolStripMenuItem properItem = new ToolStripMenuItem();
            properItem.ForeColor = Color.Black;
            properItem.Name = "devicePropertyYFGWToolStripMenuItem";
            properItem.Size = new Size(233, 22);
            properItem.Text = "Device Properties";
            properItem.Click += new EventHandler(OnDevPropertyMenuItem_Click);
            ToolStripMenuItem ANsItem = new ToolStripMenuItem();
            ANsItem.ForeColor = Color.Black;
            ANsItem.Name = "changeActiveStandbyYFGWToolStripMenuItem";
            ANsItem.Size = new Size(233, 22);
            ANsItem.Text = "Change Active/Standby status";
            ANsItem.Click += new EventHandler(OnChangeActiveAndStandby_Click);
            ToolStripMenuItem resItem = new ToolStripMenuItem();
            resItem.ForeColor = Color.Black;
            resItem.Name = "restartDeviceYFGWToolStripMenuItem";
            resItem.Size = new Size(233, 22);
            resItem.Text = "Restart Device";
            resItem.Click += new EventHandler(OnResDeviceMenuItem_Click);

            menu.Items.AddRange(
            new ToolStripItem[]
                    {
                        properItem,
                        ANsItem,
                        resItem,
                    });
            properItem.Enabled = GlobalSysData.isOnline;
            ANsItem.Enabled = GlobalSysData.isOnline && GlobalSysData.isRD_Status_OK;
            resItem.Enabled = GlobalSysData.isOnline;
        }

        private void OnDevPropertyMenuItem_Click(object sender, EventArgs e)
        {
            if (selectYFGW != null)
            {
                EditYFGW(selectYFGW);
            }
        }
        /// <summary>
        /// Takes the station and device tags from the whole current data rather than from
        /// selectYFGW, and opens the dialog only when both come back non-empty.
        /// </summary>
        private void OnChangeActiveAndStandby_Click(object sender, EventArgs e)
        {
            String stationTag = "", deviceTag = "";
            MNTStringFunc.GetYFGWTagFromData(currentData, ref stationTag, ref deviceTag);
            if (stationTag != "" && deviceTag != "")
            {
                ChangeAnS a = new ChangeAnS(accessor, stationTag, deviceTag);
                a.ShowDialog();
            }
        }

        private void OnResDeviceMenuItem_Click(object sender, EventArgs e)
        {
            if (selectYFGW != null)
            {
                // Sends the restart for the selected gateway's tag through the accessor, in BYMON
                // mode.
                RestartDev a = new RestartDev(selectYFGW.General.YFGWTag, accessor, 0, true);
                a.ResetDev(MNTDevResetMode.BYMON);
            }
        }

        /// <summary>
        /// The dialog is modal, so the caller waits until the detail window closes.
        /// </summary>
        private void EditYFGW(YFGWData yfgw)
        {
            YFGW_Detail editYFGW = new YFGW_Detail(yfgw);
            editYFGW.ShowDialog();
        }

        /// <summary>
        /// Searches the current gateways in order for one whose YFGWTag equals the picture's Tag
        /// taken as a string, and returns the first match or null when none matches.
        /// </summary>
        private YFGWData GetYFGWDataByPicture(PictureBox p)
        {
            YFGWData ret = null;
            foreach (YFGWData yfgw in currentData.YFGWList)
            {
                if (yfgw.General.YFGWTag == (String)p.Tag)
                {
                    ret = yfgw;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Replaces any saved offset for the page Name with the map view's current scrollbar
        /// values.
        /// </summary>
        private void PreserveScrollValueForMapView(ISA100GraphMapView graphMapView, TabPage areaPage)
        {
            Point point = new Point(graphMapView.HorizontalScrollBar.Value, graphMapView.VerticalScrollBar.Value);

            Point oldPoint;
            if (scrollPosDict.TryGetValue(areaPage.Name,out oldPoint) == true)
            {
                scrollPosDict.Remove(areaPage.Name);
            }
            scrollPosDict.Add(areaPage.Name, point);
        }
        /// <summary>
        /// Moves the map to the page's saved offset, if one exists, by setting DocPosition and
        /// refreshing the scrollbars; a page with no saved offset is left as is. On failure it
        /// logs, resets the map to its scroll minimums, saves that point as the page's offset for
        /// later restores, and shows the logged text in a message box. The caller name and thread
        /// ID are used only in that text.
        /// </summary>
        private void RestoreScrollValueForMapView(ISA100GraphMapView graphMapView, TabPage areaPage, string callFunName = null, string callThreadID = null)
        {
            int hvalue = 0;
            int vvalue = 0;
            try
            {
                Point point;
                if (scrollPosDict.TryGetValue(areaPage.Name,out point) == true)
                {
                    graphMapView.DocPosition = point;
                    graphMapView.UpdateScrollBars();
                }
           }
            catch (Exception ex)
            {
                string str = "AreaPage " + areaPage.Name + "'s RestoreScroll exception happened in the function ["+callFunName+"] which is called by threadID "+callThreadID +"\n";
                string scrollValueStr = "HMin=" + graphMapView.HorizontalScrollBar.Minimum +
                                " HMax=" + graphMapView.HorizontalScrollBar.Maximum + 
                                " HValue=" + hvalue +"\n";
                string str2 = "VMin=" + graphMapView.VerticalScrollBar.Minimum +
                " VMax=" + graphMapView.VerticalScrollBar.Maximum +
                " VValue=" + vvalue;

                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                Logger.Putlog(str + scrollValueStr + str2, LogLevel.Error);
                graphMapView.HorizontalScrollBar.Value = graphMapView.HorizontalScrollBar.Minimum;
                graphMapView.HorizontalScrollBar.Value = graphMapView.HorizontalScrollBar.Minimum;
                graphMapView.VerticalScrollBar.Value = graphMapView.VerticalScrollBar.Minimum;
                graphMapView.VerticalScrollBar.Value = graphMapView.VerticalScrollBar.Minimum;
                
                Point tmpPoint = new Point(graphMapView.HorizontalScrollBar.Value, graphMapView.VerticalScrollBar.Value);
                graphMapView.DocPosition = tmpPoint;
                scrollPosDict[areaPage.Name] = tmpPoint;
                MessageBox.Show( str + scrollValueStr + str2);
            }
        }

        /// <summary>
        /// Copies the form's current AutoScroll position into scrollPoint, which ResotreScrollValue
        /// reapplies.
        /// </summary>
        private Point PreserveScrollValue()
        {
            scrollPoint.X = HorizontalScroll.Value;
            scrollPoint.Y = VerticalScroll.Value;
            return scrollPoint;
        }

        /// <summary>
        /// Reapplies scrollPoint to the form's scrollbars. On failure it logs the ranges, moves
        /// both bars to their minimums, stores that as scrollPoint and shows the message in a box.
        /// </summary>
        public void ResotreScrollValue(string callFunName = null, string callThreadID = null)
        {
            try
            {
                HorizontalScroll.Value = scrollPoint.X;
                HorizontalScroll.Value = scrollPoint.X;
                VerticalScroll.Value = scrollPoint.Y;
                VerticalScroll.Value = scrollPoint.Y;
            }
            catch (Exception ex)
            {
                string str = "Graphic MDI's RestoreScroll exception happened in the function ["+callFunName+"] which is called by threadID "+callThreadID +"\n";
                string scrollValueStr = "HMin=" + HorizontalScroll.Minimum +
                    " HMax=" + HorizontalScroll.Maximum +
                    " HValue=" + scrollPoint.X + "\n";
                string str2 = "VMin=" + VerticalScroll.Minimum +
                    " VMax=" + VerticalScroll.Maximum +
                    " VValue=" + scrollPoint.Y;
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                Logger.Putlog(str + scrollValueStr + str2, LogLevel.Error);
                HorizontalScroll.Value = HorizontalScroll.Minimum;
                HorizontalScroll.Value = HorizontalScroll.Minimum;
                VerticalScroll.Value = VerticalScroll.Minimum;
                VerticalScroll.Value = VerticalScroll.Minimum;
                scrollPoint.X = HorizontalScroll.Value;
                scrollPoint.Y = VerticalScroll.Value;
                MessageBox.Show(str+scrollValueStr+str2);
            }
        }

        private void GraphicView_Scroll(object sender, ScrollEventArgs e)
        {
            // Every form scroll updates scrollPoint, so the restore points below reapply the
            // latest user position.
            PreserveScrollValue();
        }

        private void GraphicView_Activated(object sender, EventArgs e)
        {
            // Activation, map focus and form resize each reapply the saved form scroll position.
            ResotreScrollValue("GraphicView_Activated", Thread.CurrentThread.ManagedThreadId.ToString());
        }

        private void MapView_GotFocus(object sender, EventArgs e)
        {
            ResotreScrollValue("MapView_GotFocus", Thread.CurrentThread.ManagedThreadId.ToString());
        }

        private void GraphicView_SizeChanged(object sender, EventArgs e)
        {
            // The anchored buttons move on resize, so their overlap with the header controls is
            // checked again.
            ResotreScrollValue("GraphicView_SizeChanged", Thread.CurrentThread.ManagedThreadId.ToString());
            SetButtonsVisible();
        }

        /// <summary>
        /// Refits the map view on every page, not just the sender, to its page size minus the map
        /// offset and a 2 pixel margin; for example, a 1002x490 page gives a 1000x450 map. The
        /// saved scroll is then reapplied to each map.
        /// </summary>
        private void TapPage_SizeChanged(object sender, EventArgs e)
        {
            foreach (TabPage tabPage in this.graphicTabControMapView.TabPages)
            {
                foreach (Control c in tabPage.Controls)
                {
                    ISA100GraphMapView graphMapView = c as ISA100GraphMapView;
                    if (graphMapView != null)
                    {
                        graphMapView.Size = new Size(tabPage.Width - mapViewLocation.X - 2, tabPage.Height - mapViewLocation.Y - 2);
                        RestoreScrollValueForMapView(graphMapView, tabPage, "TapPage_SizeChanged", Thread.CurrentThread.ManagedThreadId.ToString());
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// when map's size change or tap changed, will be called
        /// </summary>
        private void SetButtonsVisible()
        {
            // Checks every button on every page, not only the selected one, and sets Visible from
            // the overlap test.
            foreach (TabPage tab in graphicTabControMapView.TabPages)
            {
                foreach (Control ctrl in tab.Controls)
                {
                    if (ctrl is System.Windows.Forms.Button)
                    {
                        if (IsButtonNeedToHide(tab, (System.Windows.Forms.Button)ctrl)==true)
                        {
                            ctrl.Visible = false;
                        }
                        else
                        {
                            ctrl.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides a button when its horizontal extent overlaps the label or either icon; only X is
        /// compared, so vertical distance has no effect. Centres and half widths use integer
        /// division. Example: a 100-wide button at X 60 has centre 110, and a 57-wide label at X 16
        /// has centre 44; 66 is less than 50 + 28, so the button is hidden. At X 900 the distance
        /// is 906, so it stays visible.
        /// </summary>
        private bool IsButtonNeedToHide(TabPage tabPage, Button btn)
        {
            bool ret = false;

            // New controls are used when the page has no matching label or icon, so the arithmetic
            // below never meets null. Any Label counts, and the last one found is used.
            Label lblctrl = new Label();
            PictureBox picCtr = new PictureBox();
            PictureBox picCtr2 = new PictureBox();
            
            //get ctrls from parent(tabpage)
            foreach (Control ctr in tabPage.Controls)
            {
                if (ctr is Label)
                {
                    lblctrl = (Label)ctr;
                }
                else if (ctr is PictureBox)
                {
                    if (String.Compare(ctr.Name, nameOfpictureBoxYFGW1) == 0)
                    {
                        picCtr = (PictureBox)ctr;
                    }
                    else if (String.Compare(ctr.Name, nameOfpictureBoxYFGW2) == 0)
                    {
                        picCtr2 = (PictureBox)ctr;
                    }
                }
            }

            Point btnPoint = new Point(btn.Location.X + (btn.Width / 2), btn.Location.Y + (btn.Height / 2));
            Point lblPoint = new Point(lblctrl.Location.X + (lblctrl.Width / 2), lblctrl.Location.Y + (lblctrl.Height / 2));
            Point picPoint = new Point(picCtr.Location.X + (picCtr.Width / 2), picCtr.Location.Y + (picCtr.Height / 2));
            Point picPoint2 = new Point(picCtr2.Location.X + (picCtr2.Width / 2), picCtr2.Location.Y + (picCtr2.Height / 2));

            if ((Math.Abs(btnPoint.X - lblPoint.X) < (btn.Width / 2 + lblctrl.Width / 2)) ||
                (Math.Abs(btnPoint.X - picPoint.X) < (btn.Width / 2 + picCtr.Width / 2)) ||
                (Math.Abs(btnPoint.X - picPoint2.X) < (btn.Width / 2 + picCtr2.Width / 2)))
            {
                ret = true;
            }

            return ret;
        }
    }
}
