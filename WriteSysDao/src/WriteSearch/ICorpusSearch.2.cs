using System;
using System.Collections.Generic;

namespace WriteSysDao.WriteSearch
{
    //语料搜索接口
    public interface ICorpusSearch
    {
        /// <summary>
        /// 精确搜索模块
        /// </summary>
        /// <param name="keyWord">要搜索的关键字，包括正则表达表</param>
        /// <param name="StartCount">搜索结果起始处</param>
        /// <param name="themeId">搜索主题</param>
        /// <param name="returnstuExerList">返回结果列表BO</param>
        /// <param name="msg">返回搜索结果</param>
        /// <returns>返回搜索状态</returns>
        int CorpusSearch(String keyWord, int StartCount,int themeId,out List<WriteSysLinq.DB.SentLib> returnstuExerList, out String msg,out String Patten);

        /// <summary>
        /// 精确限定搜索模块
        /// </summary>
        /// <param name="keyWord">要搜索的关键字，包括正则表达表</param>
        /// <param name="leftWord">限制左边的字符串</param>
        /// <param name="rightWord">限制右边的字符串</param>
        /// <param name="leftDistance">限制与左字符的最小距离</param>
        /// <param name="rightDistance">限制与右字符的最小距离</param>
        /// <param name="StartCount">搜索结果起始处</param>
        /// <param name="themeId">搜索主题</param>
        /// <param name="returnstuExerList">返回结果列表BO</param>
        /// <param name="msg">返回搜索结果信息</param>
        /// <returns>返回搜索状态</returns>
        int CorpusLimitSearch(String keyWord, String leftWord, String rightWord, int leftDistance,
       int rightDistance, int StartCount, int themeId, out List<WriteSysLinq.DB.SentLib> returnstuExerList, out String msg,out String Pattern);

           /// <summary>
        /// 精确关联搜索
        /// </summary>
        /// <param name="keyWord">关键字</param>
        /// <param name="includeWord">包含的字符串</param>
        /// <param name="excludeWord">排除的字符串</param>
        /// <param name="leftDistance">限制与左字符的最小距离</param>
        /// <param name="rightDistance">限制与右边字符串的最小距离</param>
        /// <param name="StartCount">搜索结果的起始处</param>
        /// <param name="Pattern">返回匹配模式字符串</param>
        /// <param name="msg">返回搜索消息</param>
        /// <returns>返回搜索状态</returns>
        int CorpusAdvanceSearch(String keyWord, String includeWord, String excludeWord, int leftDistance, int rightDistance,
     int StartCount, int themeId, out List<WriteSysLinq.DB.SentLib> returnstuExerList, out String msg,out String Pattern);
 

        /// <summary>
        /// 文件精确搜索模块
        /// </summary>
        /// <param name="fileName">关键字文件名称</param>
        /// <param name="StartCount">搜索的起始处</param>
        /// <param name="themeId">搜索主题</param>
        /// <param name="returnstuExerList">返回作文列表</param>
        /// <param name="msg">返回搜索信息</param>
        /// <returns>返回搜索状态</returns>
        int CorpusFileSearch(String fileName, int StartCount,int themeId,out List<WriteSysLinq.DB.SentLib> returnstuExerList, out String msg);

        /// <summary>
        /// 文件精确搜索模块
        /// </summary>
        /// <param name="keyWordList">文件中关键词列表</param>
        /// <param name="StartCount">搜索的起始处</param>
        /// <param name="themeId">搜索主题</param>
        /// <param name="returnstuExerList">返回作文列表</param>
        /// <param name="msg">返回搜索信息</param>
        /// <returns>返回搜索状态</returns>
        int CorpusFileSearch(List<String> keyWordList,int StartCount,int themeId,out List<WriteSysLinq.DB.SentLib> returnstuExerList, out String msg);

        /// <summary>
        /// 精确搜索模块
        /// </summary>
        /// <param name="keyWord">要搜索的关键字，包括正则表达表</param>
        /// <param name="StartCount">搜索结果起始处</param>
        /// <param name="themeId">搜索主题</param>
        /// <param name="returnstuExerList">返回结果列表BO</param>
        /// <param name="msg">返回搜索结果</param>
        /// <returns>返回搜索状态</returns>
        int CorpusSearch(String keyWord, int StartCount, int themeId, out List<WriteSysLinq.DB.StuExerSent> returnstuExerList, out String msg, out String Patten);

        /// <summary>
        /// 精确限定搜索模块
        /// </summary>
        /// <param name="keyWord">要搜索的关键字，包括正则表达表</param>
        /// <param name="leftWord">限制左边的字符串</param>
        /// <param name="rightWord">限制右边的字符串</param>
        /// <param name="leftDistance">限制与左字符的最小距离</param>
        /// <param name="rightDistance">限制与右字符的最小距离</param>
        /// <param name="StartCount">搜索结果起始处</param>
        /// <param name="themeId">搜索主题</param>
        /// <param name="returnstuExerList">返回结果列表BO</param>
        /// <param name="msg">返回搜索结果信息</param>
        /// <returns>返回搜索状态</returns>
        int CorpusLimitSearch(String keyWord, String leftWord, String rightWord, int leftDistance,
int rightDistance, int StartCount, int themeId, out List<WriteSysLinq.DB.StuExerSent> returnstuExerList, out String msg, out String Pattern);

        /// <summary>
        /// 精确关联搜索
        /// </summary>
        /// <param name="keyWord">关键字</param>
        /// <param name="includeWord">包含的字符串</param>
        /// <param name="excludeWord">排除的字符串</param>
        /// <param name="leftDistance">限制与左字符的最小距离</param>
        /// <param name="rightDistance">限制与右边字符串的最小距离</param>
        /// <param name="StartCount">搜索结果的起始处</param>
        /// <param name="Pattern">返回匹配模式字符串</param>
        /// <param name="msg">返回搜索消息</param>
        /// <returns>返回搜索状态</returns>
        int CorpusAdvanceSearch(String keyWord, String includeWord, String excludeWord, int leftDistance, int rightDistance,
                    int StartCount, int themeId, out List<WriteSysLinq.DB.StuExerSent> returnstuExerList, out String msg, out String Pattern);


        /// <summary>
        /// 文件精确搜索模块
        /// </summary>
        /// <param name="fileName">关键字文件名称</param>
        /// <param name="StartCount">搜索的起始处</param>
        /// <param name="themeId">搜索主题</param>
        /// <param name="returnstuExerList">返回作文列表</param>
        /// <param name="msg">返回搜索信息</param>
        /// <returns>返回搜索状态</returns>
        int CorpusFileSearch(String fileName, int StartCount, int themeId, out List<WriteSysLinq.DB.StuExerSent> returnstuExerList, out String msg);

        /// <summary>
        /// 文件精确搜索模块
        /// </summary>
        /// <param name="keyWordList">文件中关键词列表</param>
        /// <param name="StartCount">搜索的起始处</param>
        /// <param name="themeId">搜索主题</param>
        /// <param name="returnstuExerList">返回作文列表</param>
        /// <param name="msg">返回搜索信息</param>
        /// <returns>返回搜索状态</returns>
        int CorpusFileSearch(List<String> keyWordList, int StartCount, int themeId, out List<WriteSysLinq.DB.StuExerSent> returnstuExerList, out String msg);
    }
}
