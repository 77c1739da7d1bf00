/*
 * Defines a building shape for the Go diagram view: a light-green rectangle or ellipse labelled
 * with its name and height, drawn rotated with the shape. Creation sets the location, name, colour
 * and figure. Painting draws the base shape and then the text outline. Double-click or the
 * "Structure Properties" context menu item opens a settings dialog, "Rotate" opens a rotation
 * dialog, and "Delete" removes the shape. SetStructure reports whether that dialog ended with OK,
 * and Planner_BuildingTool uses this to keep or discard a newly drawn building.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Northwoods.Go;

using System.Xml.Serialization;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Inherits fill, figure, angle and bounds from GoDrawing; this class only adds the label text
    /// and the user interaction.
    /// </summary>
    public class ISA100Building : GoDrawing
    {     
        #region Variable and Property

        /// <summary>
        /// 건물 이름
        /// </summary>
        private string buildingName = "Structure";
        public string BuildingName
        {
            get { return buildingName; }
            set { buildingName = value; }
        }

        /// <summary>
        /// 건물 높이
        /// </summary>
        private string buildingHeight = "10";
        public string BuildingHeight
        {
            get { return buildingHeight; }
            set { buildingHeight = value; }
        }

        /// <summary>
        /// Suffix appended directly after the height in the painted label; it has no property, so
        /// it cannot be changed from outside.
        /// </summary>
        private string buildingHeightUnits = "[m]";

        #endregion

        /// <summary>
        /// Uses the field default "Structure" as the name, because field initialisers run before
        /// the constructor body.
        /// </summary>
        public ISA100Building(BuildingShapeType shapeType, PointF location)
        {
            CreateBuildingStructure(shapeType, location, this.buildingName);
        }

        /// <summary>
        /// 새로운 건물구조 생성
        /// </summary>
        /// <param name="shapeType">Shape 타입</param>
        /// <param name="location">위치 좌표</param>
        /// <param name="buildingName">건물 이름</param>
        public ISA100Building(BuildingShapeType shapeType, PointF location, string buildingName)
        {
            CreateBuildingStructure(shapeType, location, buildingName);
        }

        /// <summary>
        /// 새로운 건물구조 생성
        /// </summary>
        /// <param name="shapeType">Shape</param>
        /// <param name="location">위치 좌표</param>
        /// <param name="buildingName">건물 이름</param>
        private void CreateBuildingStructure(BuildingShapeType shapeType, PointF location, string buildingName)
        {
            // The location is set before the figure is chosen, and the size is left to the caller;
            // Planner_BuildingTool sets it while the mouse is dragged.
            this.Location = location;
            this.buildingName = buildingName;
            BrushColor = Color.LightGreen;
            SetShapeByType(shapeType);
        }

        private void SetShapeByType(BuildingShapeType shapeType)
        {
            // Only Rectangle and Ellipse are mapped; any other enum value leaves the figure
            // GoDrawing already has.
            switch(shapeType)
            {
                case BuildingShapeType.Rectangle:
                    this.Figure = GoFigure.Rectangle;
                    break;
                case BuildingShapeType.Ellipse:
                    this.Figure = GoFigure.Ellipse;
                    break;
            }
        }

        /// <summary>
        /// Paint 이벤트
        /// </summary>
        public override void Paint(Graphics g, GoView view)
        {
            // The label is drawn after the base shape so the text lies on top of the fill.
            base.Paint(g, view);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Matrix matrix = new Matrix();
            // Rotating about the shape's Center by its own Angle makes the label turn together
            // with the rotated figure.
            matrix.RotateAt(Angle, Center);

            GraphicsPath graphical_path = new GraphicsPath();
            FontFamily fontFamily = new FontFamily("Arial");
            // For the defaults the text reads "Structure 10[m]". It is laid out centred in Bounds
            // at size 10 before rotation, so long text can wrap or be clipped by that rectangle.
            graphical_path.AddString
                (
                    buildingName + " " + buildingHeight + buildingHeightUnits,
                    fontFamily,
                    (int)FontStyle.Regular,
                    10,
                    this.Bounds,
                    sf
                );
            // The text is converted to a path first so the whole outline can be rotated by the
            // matrix, instead of rotating the Graphics object for every shape.
            graphical_path.Transform(matrix);

            using (Pen pen = new Pen(Color.Black))
            {
                g.DrawPath(pen, graphical_path);
            }

            // The GDI+ objects created for this paint are released on every call, because Paint
            // runs on each redraw.
            fontFamily.Dispose();
            graphical_path.Dispose();
            matrix.Dispose();
            sf.Dispose();

        }

        /// <summary>
        /// 사용자 이벤트
        /// </summary>
        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            // The dialog result is ignored here; whatever the dialog changes has already been
            // applied to this object.
            SetStructure();
            return base.OnDoubleClick(evt, view);
        }

        public override bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            // A new menu is built on every right-click, and each item's handler is bound to this
            // particular building.
            ContextMenu tmpContextMenu = new ContextMenu();
            MenuItem tmpEditMenuItem = new MenuItem("Structure Properties", new EventHandler(EditMenuItemClick));
            MenuItem tmpRotateMenuItem = new MenuItem("Rotate", new EventHandler(RotateSettingMenuItemClick));
            MenuItem tmpDeleteMenuItem = new MenuItem("Delete", new EventHandler(DeleteMenuItemClick));

            tmpContextMenu.MenuItems.Add(tmpEditMenuItem);
            tmpContextMenu.MenuItems.Add(tmpRotateMenuItem);
            tmpContextMenu.MenuItems.Add(tmpDeleteMenuItem);

            // The menu is shown at the click position in view coordinates, relative to the GoView
            // control.
            tmpContextMenu.Show(view, evt.ViewPoint);
            return base.OnContextClick(evt, view);
        }

        private void EditMenuItemClick(object sender, EventArgs e)
        {
            SetStructure();
        }
        private void RotateSettingMenuItemClick(object sender, EventArgs e)
        {
            SetRotate();
        }
        private void DeleteMenuItemClick(object sender, EventArgs e)
        {
            // Removes this object from its layer or document.
            this.Remove();
        }

        /// <summary>
        /// 건물 구조 설정
        /// </summary>
        /// <returns>건물 구조 설정 확인</returns>
        public bool SetStructure()
        {
            // Returns true only when the settings dialog closes with DialogResult.OK; Cancel or
            // closing the window gives false.
            ISA100BuildingSetting tmpSetting;
            tmpSetting = new ISA100BuildingSetting(this);

            if (tmpSetting.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the rotation dialog modally; its result is not used.
        /// </summary>
        private void SetRotate()
        {
            ISA100BuildingRotateSetting tmpSetting;
            tmpSetting = new ISA100BuildingRotateSetting(this);

            tmpSetting.ShowDialog();
        }
    }
}
