/*
 * Declares three lowercase-named enums for smart reports: field names, id levels and submit
 * statuses.
 */
namespace QuaveNor.Baidu.Api;

public enum field
{
    url,
    urlTitle,
    frequentQuery
}

public enum idType
{
    accountIdType,
    planIdType,
    groupIdType
}

public enum submitStatus
{
    CannotGet,
    SelfRaising,
    Search,
    Active,
    Optimization
}
