using System;

namespace WriteSysEntity.DBEntity
{
    /// <summary>
		/// 习题内容
		/// </summary>
	[Serializable]
    public class ExerContentInfo
    {
        /// <summary>
        /// 编号
        /// </summary>		
        public int WriteNo { get; set; }
        /// <summary>
        /// 习题内容
        /// </summary>
        public string WriteContent { get; set; }

    }
}
