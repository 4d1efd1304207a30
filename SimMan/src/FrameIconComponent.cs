using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SimMan
{
    /// <summary>
    /// A frame that shows its id, the class names of its input events and the texts of its output
    /// actions. A click on the id or the events tells EventsClicked, a click on the actions
    /// ActionsClicked, with the clicked action as the frame's pendingModComponent.
    /// </summary>
    public class FrameIconComponent : BaseFrameIconComponent
    {
        private const int RowHeight = 16;

        /// <summary>
        /// The class names of the frame's input events (student actions).
        /// </summary>
        public ArrayList inputEvents = new ArrayList();

        /// <summary>
        /// The frame's output actions, MyCanvas items; an emptied slot is null.
        /// </summary>
        public ArrayList outputEvents = new ArrayList();

        public event ScenEdit.EventsClickedHandler EventsClicked;
        public event ScenEdit.ActionsClickedHandler ActionsClicked;

        public FrameIconComponent(FrameData data)
        {
            nativeID = data.Id;
            Location = new Point(data.X, data.Y);
            inputEvents.AddRange(data.Events);
            outputEvents.AddRange(data.Actions.Select(a => new MyCanvas(a.Key, a.Text)).ToList());
            Width = 150;
            BackColor = Color.White;
            DoubleBuffered = true;
            UpdateLayout();
        }

        /// <summary>
        /// The frame as the scenario file holds it; its place counts from the canvas's origin, not
        /// from where the canvas is scrolled to.
        /// </summary>
        public FrameData ToData()
        {
            Point scrolled = Parent is ScrollableControl ? ((ScrollableControl)Parent).AutoScrollPosition : Point.Empty;
            return new FrameData
            {
                Id = nativeID,
                X = Left - scrolled.X,
                Y = Top - scrolled.Y,
                Events = inputEvents.Cast<string>().ToList(),
                Actions = Actions.Select(a => new ActionData { Key = a.key, Text = a.text }).ToList()
            };
        }

        private List<MyCanvas> Actions
        {
            get { return outputEvents.OfType<MyCanvas>().ToList(); }
        }

        private int EventRows
        {
            get { return Math.Max(1, inputEvents.Count); }
        }

        /// <summary>
        /// Sizes the frame to its rows: the id, the events and the actions, each list at least one
        /// row high.
        /// </summary>
        public void UpdateLayout()
        {
            Height = RowHeight * (1 + EventRows + Math.Max(1, Actions.Count)) + 2;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        /// <summary>
        /// Draws the frame with its top left corner at the origin, on the screen or a printed page.
        /// </summary>
        public void Draw(Graphics g)
        {
            g.FillRectangle(Brushes.White, 0, 0, Width, Height);
            g.FillRectangle(isSelected ? Brushes.SteelBlue : Brushes.Gainsboro, 0, 0, Width, RowHeight);
            DrawRow(g, nativeID, 0, isSelected ? Color.White : Color.Black);
            List<string> events = inputEvents.Cast<string>().ToList();
            List<string> actions = Actions.Select(a => a.text).ToList();
            for (int i = 0; i < EventRows; i++)
                DrawRow(g, i < events.Count ? events[i] : "(no events)", 1 + i, i < events.Count ? Color.DarkGreen : Color.Gray);
            int actionsTop = RowHeight * (1 + EventRows);
            g.DrawLine(Pens.Gray, 0, actionsTop, Width, actionsTop);
            for (int i = 0; i < Math.Max(1, actions.Count); i++)
                DrawRow(g, i < actions.Count ? actions[i] : "(no actions)", 1 + EventRows + i, i < actions.Count ? Color.DarkBlue : Color.Gray);
            using (var border = new Pen(isSelected ? Color.SteelBlue : Color.Gray, isSelected ? 3 : 1))
                g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
        }

        private void DrawRow(Graphics g, string text, int row, Color color)
        {
            TextRenderer.DrawText(g, text, Font, new Rectangle(4, row * RowHeight, Width - 8, RowHeight), color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int row = e.Y / RowHeight;
            if (row <= EventRows)
            {
                pendingModComponent = null;
                EventsClicked?.Invoke(this, e, row >= 1 && row <= inputEvents.Count ? (string)inputEvents[row - 1] : null);
            }
            else
            {
                List<MyCanvas> actions = Actions;
                int index = row - 1 - EventRows;
                pendingModComponent = index < actions.Count ? actions[index] : null;
                ActionsClicked?.Invoke(this, e);
            }
        }
    }
}
