/*
 * Holds the input for an advanced edit: a text template together with a list of SqlColumn entries.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// Content starts as a comma-separated template of bracketed placeholders, [proName] and then
    /// [keyword3] through [keyword50]. Column has no initializer, so it stays null until a caller
    /// assigns a list.
    /// </summary>
    public class SeniorEditModel
    {
        /// <summary>
        /// 文件内容
        /// </summary>
        public string Content { get; set; } = "http://www.sample-shop.example/catalog/[proName],[keyword3],[keyword4],[keyword5],[keyword6],[keyword7],[keyword8],[keyword9],[keyword10],[keyword11],[keyword12],[keyword13],[keyword14],[keyword15],[keyword16],[keyword17],[keyword18],[keyword19],[keyword20],[keyword21],[keyword22],[keyword23],[keyword24],[keyword25],[keyword26],[keyword27],[keyword28],[keyword29],[keyword30],[keyword31],[keyword32],[keyword33],[keyword34],[keyword35],[keyword36],[keyword37],[keyword38],[keyword39],[keyword40],[keyword41],[keyword42],[keyword43],[keyword44],[keyword45],[keyword46],[keyword47],[keyword48],[keyword49],[keyword50]";
        /// <summary>
        /// 列名
        /// </summary>
        public List<SqlColumn> Column { get; set; }
    }
}
