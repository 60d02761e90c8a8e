namespace Prilarix.Data.V3.Db
{
    /// <summary>
    /// The SEM database under the name the Baidu editor's BPlan reads it by (Prilarix.Data.V3.Db.Sem):
    /// the same tables as <see cref="Prilarix.Data.V3.Sem"/>, with the members its callers name.
    /// </summary>
    public static class Sem
    {
        public static V3.Sem.Tables.PlanEditor PlanEditor => V3.Sem.PlanEditor;
    }
}
