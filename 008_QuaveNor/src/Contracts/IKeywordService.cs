/*
 * Declares keyword operations that each take an Auth first, while delete returns delete result
 * items instead of keyword info.
 */
namespace QuaveNor.Contracts
{
using QuaveNor;
using QuaveNor.Model;

interface IKeywordService
	{
		ReturnArray<KeywordInfo> Add(Auth p0, KeywordEdit[] p1);
		ReturnArray<KeywordInfo> Edit(Auth p0, KeywordEdit[] p1);
		ReturnArray<KeywordInfo> List(Auth p0, KeywordList p1);
		ReturnArray<DeleteReturnItem> Delete(Auth p0, KeywordDelete p1);
	}
}
