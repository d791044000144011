/*
 * Wraps one value of any type as event data, assigned only by the constructor.
 */
using System;
namespace Evveto.SharedComponents.Applications.BlockModelConverter
{
    internal class EventArgs<T> : EventArgs
    {
        internal EventArgs(T payload)
        {
            this.Payload = payload;
        }
        public T Payload { get; private set; }
    }
}
