using System.Collections.Generic;

namespace C2DPushDraw
{
    /// <summary>
    /// Reading history of one graph, oldest first.
    /// </summary>
    public class Line
    {
        public List<float> m_DataList = new List<float>();
    }
}
