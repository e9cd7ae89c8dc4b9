/*
 * Supplies a grid button column whose cells can be turned off one by one: the column installs this
 * cell type as its template, each cell keeps an Enabled flag that survives cloning, and Paint
 * either hands off to the standard button drawing or draws an inactive button with grey text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eCatIoMmi
{
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            // Every cell in this column is created from this template, so rows use
            // DataGridViewDisableButtonCell.
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }
    }

    /// <summary>
    /// 無効化できるボタンセル (無効時は灰色で描画する)
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Only Paint reads this flag; nothing in this class blocks clicks on a cell drawn as
        /// disabled.
        /// </summary>
        public bool Enabled { get; set; }

        public DataGridViewDisableButtonCell()
        {
            this.Enabled = true;
        }

        public override object Clone()
        {
            // The grid makes row cells by cloning the template, and the base copy knows nothing of
            // Enabled, so it is copied next.
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (this.Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            // 背景と枠線を描画し、ボタンは灰色で描画する
            using (SolidBrush brush = new SolidBrush(cellStyle.BackColor))
            {
                graphics.FillRectangle(brush, cellBounds);
            }
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

            // The button is inset 2 pixels on each side, e.g. a 100×22 cell gives a 96×18 button.
            Rectangle rctButton = new Rectangle(cellBounds.X + 2, cellBounds.Y + 2, cellBounds.Width - 4, cellBounds.Height - 4);
            ControlPaint.DrawButton(graphics, rctButton, ButtonState.Inactive);
            // Values that are not strings leave the button without text.
            if (formattedValue is string)
            {
                TextRenderer.DrawText(graphics, (string)formattedValue, cellStyle.Font, rctButton, SystemColors.GrayText);
            }
        }
    }
}
