using System.Collections.Generic;
using WriteSysLinq.DB;

namespace WriteSysDao.WriteSearch
{
    /// <summary>
    /// 语料库查找接口类，提供基本的搜索接口信息
    /// </summary>
    public interface ICorpusSearch
    {
        /// <summary>
        /// 切换到原来的粗略的模糊查找接口
        /// </summary>
        /// <param name="keyWord"> 待查找的关键词</param>
        /// <param name="StartCount">分页查找的开始计数（13 – 1）*  20 + 1，每页1000条记录）</param>
        /// <param name="themeId">查找语料库的ID</param>
        /// <param name="returnstuExerList">返回的训练句列表</param>
        /// <param name="msg">返回相应消息</param>
        /// <param name="Patten">查找的正则表达式</param>
        /// <returns>标志位</returns>
        int CorpusSearch(string keyWord, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Patten);

        /// <summary>
        /// 有限长度的限制模糊查询
        /// </summary>
        /// <param name="keyWord">包括的必含词</param>
        /// <param name="leftWord">包括的左侧词</param>
        /// <param name="rightWord">包括的右侧词</param>
        /// <param name="leftDistance">左侧距离词距</param>
        /// <param name="rightDistance">右侧距离词距</param>
        /// <param name="StartCount">查找的分页</param>
        /// <param name="themeId">数据库语料库ID</param>
        /// <param name="returnstuExerList">返回的查找到的训练句列表</param>
        /// <param name="msg">返回的消息</param>
        /// <param name="Pattern">查询的正则匹配表达式</param>
        /// <returns>返回的代码，1表示查找成功，2表示查找失败</returns>
        int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Pattern);


        /// <summary>
        /// 有限长度限制高级查询
        /// </summary>
        /// <param name="keyWord">必含关键词</param>
        /// <param name="includeWord">查找的正则表达式</param>
        /// <param name="excludeWord">非查找的正则表达式</param>
        /// <param name="leftDistance">左侧距离限制</param>
        /// <param name="rightDistance">右侧距离限制</param>
        /// <param name="StartCount">查找开始页</param>
        /// <param name="themeId">语料库ID</param>
        /// <param name="returnstuExerList">返回的训练句列表</param>
        /// <param name="msg">返回消息字符串</param>
        /// <param name="Pattern">返回的查询正则表达式</param>
        /// <returns>返回值</returns>
        int CorpusAdvanceSearch(string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg, out string Pattern);


        /// <summary>
        /// 从指定文件中获取训练句、存放到指定的列表
        /// </summary>
        /// <param name="fileName">文件路径名</param>
        /// <param name="StartCount">查询的起始页</param>
        /// <param name="themeId">语料库ID</param>
        /// <param name="returnstuExerList">返回的训练句列表对象</param>
        /// <param name="msg">返回的消息</param>
        /// <returns>状态代码</returns>
        int CorpusFileSearch(string fileName, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg);

        /// <summary>
        /// 根据关键词列表查找
        /// </summary>
        /// <param name="keyWord">关键词列表</param>
        /// <param name="StartCount">起始页</param>
        /// <param name="themeId">语料库ID</param>
        /// <param name="returnstuExerList">返回的查找到的</param>
        /// <param name="msg">返回的消息</param>
        /// <returns>返回代码</returns>
        int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<SentLib> returnstuExerList, out string msg);

        /// <summary>
        /// 切换到原来的粗略的模糊查找接口
        /// </summary>
        /// <param name="keyWord"> 待查找的关键词</param>
        /// <param name="StartCount">分页查找的开始计数（13 – 1）*  20 + 1，每页1000条记录）</param>
        /// <param name="themeId">查找语料库的ID</param>
        /// <param name="returnstuExerList">返回的训练句列表</param>
        /// <param name="msg">返回相应消息</param>
        /// <param name="Patten">查找的正则表达式</param>
        /// <returns>标志位</returns>
        int CorpusSearch(string keyWord, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Patten);

        /// <summary>
        /// 有限长度的限制模糊查询
        /// </summary>
        /// <param name="keyWord">包括的必含词</param>
        /// <param name="leftWord">包括的左侧词</param>
        /// <param name="rightWord">包括的右侧词</param>
        /// <param name="leftDistance">左侧距离词距</param>
        /// <param name="rightDistance">右侧距离词距</param>
        /// <param name="StartCount">查找的分页</param>
        /// <param name="themeId">数据库语料库ID</param>
        /// <param name="returnstuExerList">返回的查找到的训练句列表</param>
        /// <param name="msg">返回的消息</param>
        /// <param name="Pattern">查询的正则匹配表达式</param>
        /// <returns>返回的代码，1表示查找成功，2表示查找失败</returns>
        int CorpusLimitSearch(string keyWord, string leftWord, string rightWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Pattern);

        /// <summary>
        /// 有限长度限制高级查询
        /// </summary>
        /// <param name="keyWord">必含关键词</param>
        /// <param name="includeWord">查找的正则表达式</param>
        /// <param name="excludeWord">非查找的正则表达式</param>
        /// <param name="leftDistance">左侧距离限制</param>
        /// <param name="rightDistance">右侧距离限制</param>
        /// <param name="StartCount">查找开始页</param>
        /// <param name="themeId">语料库ID</param>
        /// <param name="returnstuExerList">返回的训练句列表</param>
        /// <param name="msg">返回消息字符串</param>
        /// <param name="Pattern">返回的查询正则表达式</param>
        /// <returns>返回值</returns>
        int CorpusAdvanceSearch(string keyWord, string includeWord, string excludeWord, int leftDistance, int rightDistance, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg, out string Pattern);


        /// <summary>
        /// 从指定文件中获取训练句、存放到指定的列表
        /// </summary>
        /// <param name="fileName">文件路径名</param>
        /// <param name="StartCount">查询的起始页</param>
        /// <param name="themeId">语料库ID</param>
        /// <param name="returnstuExerList">返回的训练句列表对象</param>
        /// <param name="msg">返回的消息</param>
        /// <returns>状态代码</returns>
        int CorpusFileSearch(string fileName, int StartCount, int themeId,out List<StuExerSent> returnstuExerList, out string msg);

        /// <summary>
        /// 根据关键词列表查找
        /// </summary>
        /// <param name="keyWord">关键词列表</param>
        /// <param name="StartCount">起始页</param>
        /// <param name="themeId">语料库ID</param>
        /// <param name="returnstuExerList">返回的查找到的词</param>
        /// <param name="msg">返回的消息</param>
        /// <returns>返回代码</returns>
        int CorpusFileSearch(List<string> keyWordList, int StartCount, int themeId, out List<StuExerSent> returnstuExerList, out string msg);

    }
}
