/*
 * Holds only three enumerations, for fill style and for horizontal and vertical fill direction.
 * The private constructor stops the class from being instantiated, so only its nested enum types
 * are used.
 */
using Microsoft.VisualBasic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using SolnoMex;
using System.Drawing;

namespace SolnoMex
{
    public class Graphics
    {
        public enum FillStyle : int
        {
            Bordered,
            Outside,
        }

        public enum HorizFillDirection : int
        {
            ToLeft,
            ToRight,
        }

        public enum VertFillDirection : int
        {
            AllDown,
            AllUp,
            HalfUpHalfDown,
            HalfDownHalfUp,
        }

        private Graphics()
        {
        }

    }
}
