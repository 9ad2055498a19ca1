/*
 * A mutable value type bundling an integer with decimal-point, segment-mapped and updated flags.
 */
using Welvanix.DisplayLink.Interfaces.Inputs;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    struct ScoreboardDigitEnhanced
    {
        public int Value;
        bool _decPoint;
        public bool DecPoint { get { return _decPoint; } set { _decPoint = value; } }
        public bool SegmentMapped;
        public bool Updated;
    }
}
