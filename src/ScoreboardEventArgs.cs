/*
 * Event data for scoreboard notifications: the base type holds a pool number, and the derived type
 * adds event and heat numbers, all fixed at construction.
 */
namespace Welvanix.DisplayLink.Inputs.ZalbeTra
{
    internal class EventHeatChangeEventArgs : ScoreboardEventArgs
    {
        public readonly int EventNumber;
        public readonly int HeatNumber;

        /// <summary>
        /// The pool number goes to the base constructor, and no value is range-checked.
        /// </summary>
        public EventHeatChangeEventArgs(int poolNumber, int eventNumber, int heatNumber) : base(poolNumber)
        {
            EventNumber = eventNumber;
            HeatNumber = heatNumber;
        }
    }

    internal class ScoreboardEventArgs : System.EventArgs
    {
        public int PoolNumber { get; }
        public ScoreboardEventArgs(int poolNumber)
        {
            PoolNumber = poolNumber;
        }
    }
}
