/*
 * Holds one list of column settings for a grid, built by a static field initializer. Each entry is
 * an ExColumnConfigModel that gives a column's position, original position, width and display
 * flags. Callers use the list through the static field.
 */
using System.Collections.Generic;
using Prilarix.ExControl;

namespace Prilarix.Baidu.Client.Controls
{
    /// <summary>
    /// The class has no instance members, and its only member is the static list.
    /// </summary>
    public class SmartCreatePreviewColumns
    {
        /// <summary>
        /// The field is public, static and not read-only, so all callers share one list instance:
        /// an item changed, added or removed, or the field reassigned, is seen by every other
        /// reader.
        /// </summary>
        public static List<ExColumnConfigModel> mImportColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel()
            {
                // All ten entries use Type 0, keep Index equal to OriIndex, are shown and shown by
                // default and are not fixed. In list order their Index values run 0, 1, 2, 2, 3,
                // 4, 5, 8, 9, 10 and their widths run 120, 140, 140, 120, 120, 160, 160, 160, 160,
                // 160.
                Name="",
                ColumnName="",
                Type = 0,
                Index = 0,
                OriIndex = 0,
                Width = 120,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            },
            new ExColumnConfigModel()
            {
                Name="",
                ColumnName="",
                Type = 0,
                Index = 1,
                OriIndex = 1,
                Width = 140,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            },
            new ExColumnConfigModel()
            {
                Name = "",
                ColumnName = "",
                Type = 0,
                Index = 2,
                OriIndex = 2,
                Width = 140,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            },
            new ExColumnConfigModel()
            {
                Name = "",
                ColumnName = "",
                Type = 0,
                Index = 2,
                OriIndex = 2,
                Width = 120,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            },
            new ExColumnConfigModel()
            {
                Name = "",
                ColumnName = "",
                Type = 0,
                Index = 3,
                OriIndex = 3,
                Width = 120,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            },
            new ExColumnConfigModel()
            {
                Name = "",
                ColumnName = "",
                Type = 0,
                Index = 4,
                OriIndex = 4,
                Width = 160,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            },
            new ExColumnConfigModel()
            {
                Name = "",
                ColumnName = "",
                Type = 0,
                Index = 5,
                OriIndex = 5,
                Width = 160,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            },
            new ExColumnConfigModel()
            {
                Name = "",
                ColumnName = "",
                Type = 0,
                Index = 8,
                OriIndex = 8,
                Width = 160,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            },
            new ExColumnConfigModel()
            {
                Name = "",
                ColumnName = "",
                Type = 0,
                Index = 9,
                OriIndex = 9,
                Width = 160,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            },
            new ExColumnConfigModel()
            {
                Name = "",
                ColumnName = "",
                Type = 0,
                Index = 10,
                OriIndex = 10,
                Width = 160,
                IsShow = true,
                IsFixed = false,
                IsDefaultShow = true
            }
        };
    }
}
