/*
 * Presents one side of the border of every cell in a vnhuqi range as a single IBorder. The side is
 * chosen once, at construction, from a vnhuqf value. Getters read that side from each cell in
 * _range.seyith and report a value only when all cells agree. Otherwise they fall back to a fixed
 * default. Setters hand _range.iamnkl an action that changes the chosen border of a cell.
 */
using System;
using System.Linq;

namespace AlleNo.Extensions
{
    internal class RangeBorder:IronXL.Styles.IBorder
    {
        private readonly vnhuqi _range;
        private readonly Func<IronXL.Cell, IronXL.Styles.IBorder> _getBorder;
        internal RangeBorder(vnhuqi range, vnhuqf borderPlace)
        {
            _range = range;
            // The switch runs on each call, using the borderPlace captured at construction. It
            // returns null for any vnhuqf value other than the five listed.
            _getBorder = cellinloop =>
                {
                    IronXL.Styles.IStyle CellStyle = cellinloop.Style;
                    switch (borderPlace)
                    {
                        case vnhuqf.Left:
                            return CellStyle.LeftBorder;
                        case vnhuqf.Right:
                            return CellStyle.RightBorder;
                        case vnhuqf.Top:
                            return CellStyle.TopBorder;
                        case vnhuqf.Bottom:
                            return CellStyle.BottomBorder;
                        case vnhuqf.Diagonal:
                            return CellStyle.DiagonalBorder;
                        default:
                            return null;
                    }
                };
        }

        public IronXL.Styles.BorderType Type
        {
            get
            {
                // Distinct count of at most one means every cell has the same type. For example,
                // Thin, Thin, Medium gives two distinct types, so None is returned. The Count()
                // check makes an empty range return None as well.
                if (_range.seyith.Count() != 0 && _range.seyith.Select(cell => _getBorder(cell).Type).Distinct().Count() <= 1)
                {
                    return _range.seyith.Select(_getBorder).First().Type;
                }
                return IronXL.Styles.BorderType.None;
            }
            set => _range.iamnkl((cellinloop => _getBorder(cellinloop).Type = value));
        }

        public string Color
        {
            get
            {
                // Mixed colours, or an empty range, report "#000000" instead of any cell's actual
                // colour.
                if (_range.seyith.Count() != 0 && _range.seyith.Select(cell => _getBorder(cell).Color).Distinct().Count() <= 1)
                {
                    return _range.seyith.Select(_getBorder).First().Color;
                }
                return "#000000";
            }
            set => SetColor(value);
        }

        public void SetColor(string color) => _range.iamnkl((cellinloop => _getBorder(cellinloop).SetColor(color)));

        public void SetColor(IronSoftware.Drawing.Color color) => _range.iamnkl((cellinloop => _getBorder(cellinloop).SetColor(color)));

        /// <summary>
        /// Applies the colour first and then the type, which is Thin when no type is passed. This
        /// walks the range twice through iamnkl.
        /// </summary>
        public void SetBorderStyle(string color, IronXL.Styles.BorderType type = IronXL.Styles.BorderType.Thin)
        {
            SetColor(color);
            _range.iamnkl(cellinloop => _getBorder(cellinloop).Type = type);
        }
        public void SetBorderStyle(IronSoftware.Drawing.Color color, IronXL.Styles.BorderType type = IronXL.Styles.BorderType.Thin)
        {
            SetColor(color);
            _range.iamnkl(cellinloop => _getBorder(cellinloop).Type = type);
        }
    }
}
