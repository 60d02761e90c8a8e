/*
 * Counts the pages a list of strings fills at a given page size, logging any failure and returning
 * one page instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Logging;

namespace Paging
{
    internal class PageCalculator
    {
        internal static double CountPages(List<string> items, int pageSize)
        {
            double result;
            try    
            {
                // A null or empty list, or one that fits within a single page, counts as one page.
                if (items == null || items.Count == 0 || items.Count <= pageSize)
                {
                    result =  1;
                }
                else
                {
                    
                    int axisMax = items.Count/pageSize;
                    // This rounds up: 25 items at 10 per page give 2, and the remainder of 5 adds
                    // a third page.
                    if (items.Count%pageSize != 0)
                    {
                        axisMax++;
                    }
                

                    result = axisMax;
                }
            }
            catch (Exception exception)    
            {
                // A page size of zero with a non-empty list fails on the division and ends here,
                // returning one page.
                LogRegistry.Control.Error(nameof (CountPages), exception);
                result = 1;
            }
            return result;
        }
    }
}
