/*
 * Copies the on-disk .dat file of each selected group to the export file path held by the
 * selection model. Export handles the groups in parallel: each builds its file path from the
 * database setting's connection folder plus the user and organization ids, closes that table's
 * connection, and waits for the file to be released before copying. A group is skipped if its
 * connection can't be closed, its file is missing or the file stays in use. Errors are logged and
 * reported as false.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Helper;
using Prilarix.Editor.BaiduSEM.Model.Export;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.Editor.BaiduSEM.ImportExport.Export
{
    public class JWBackExport
    {
        private Prilarix.Common.Progress progress;
        private ExportSelectModel exportSelectModel;
        private BlockingCollection<List<string>> QueList;
        private bool AbortThreadExport = false;
        ExportHelper exportHelper; 
        public JWBackExport(Progress aProgress, ExportSelectModel aData)
        {
            exportHelper  = new ExportHelper();  
            exportSelectModel = aData;
            progress = aProgress;   
        }

        public bool  Export()
        {
            try
            {
              
                int copied = 0;
                Parallel.ForEach(exportSelectModel.SelectGroupIds.Keys, (g) =>
                {
                 // The table index for scope 0 and this group; its Name also starts the file name.
                 DBIndex   ExportOrgId = DBKeyHelper.GetTableIndex(0, g) ; 
                    // For group 7 this gives {connection}\{UserId}\{OrgId}\{Name}_0_7.dat.
                    string dbFilePath = Path.Combine(Operation.GetSetting(Sem.DataBase.Name)?.Connection, User.UserId.ToString(), User.OrgId.ToString()) +
                               $"\\{ExportOrgId.Name}" + "_" + 0.ToString() + "_" + g.ToString() + ".dat";
                   if (!Operation.ConnectionClose(ExportOrgId))
                   {
                         return ; 
                   }
                   if (!File.Exists(dbFilePath))
                   {
                        return ; 
                   }    
                        var Faile = false; 
                    // Up to five checks, each after a one-second pause, so a file that stays
                    // locked costs about five seconds before the group is skipped.
                    for (int index = 0; index < 5; index++)
                    {
                        Thread.Sleep(1000);
                        Faile = Prilarix.Common.FileHelper.IsFaileInUse(dbFilePath) ; 
                        if  (Faile ==false)
                        {
                            break; 
                        }
                    }
                   if (Faile)
                   {
                         return ; 
                   }
                   File.Copy(dbFilePath, exportSelectModel.FilePath, true);
                   // Interlocked is used because several groups finish on different threads at
                   // once.
                   Interlocked.Increment(ref copied);
                    return; 
                });
                // True means no exception reached this point and at least one group was copied;
                // if every group was skipped by the checks above, false is given.
                return copied > 0;
            }
            catch (Exception e)
            {
                // An exception from any group reaches here wrapped in an AggregateException, which
                // Parallel.ForEach throws once the loop ends.
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error("导出操作：错误", e);
                return false; 
            }
        }
    }
}
