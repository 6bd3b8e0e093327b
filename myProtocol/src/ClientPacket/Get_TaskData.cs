/*
 * Asks about a single task, named by its 任務id and nothing more.
 */
using System;

namespace myProtocol.ClientPacket
{
    public class Get_TaskData
    {
        private Guid _任務id;
        public Guid 任務id
        {
            get { return _任務id; }
            set { _任務id = value; }
        }
    }
}
