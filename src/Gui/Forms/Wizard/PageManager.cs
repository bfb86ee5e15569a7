/*
 * Keeps the wizard's fixed, ordered list of seven pages, each paired with a side-bar panel that
 * the constructor builds from the page's icon and text. A single index marks the current page.
 * Callers move it with MoveNextPage and MovePreviousPage, checked against IsNextAvailable and
 * IsPreviousAvailable, and read the page and bar panel at that index. Two iterators return every
 * bar panel or every page in list order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Controls;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorDefs;
using Zaltavex.ExchangeMigratorDefs.Interfaces;
using Zaltavex.ExchangeMigratorDefs.Utils;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard
{
    public class PageManager
    {
        /// <summary>
        /// List order is the wizard's step order; every bar panel starts null and is filled by
        /// GenerateBars in the constructor.
        /// </summary>
        private List<Tuple<BarPanel, IPage>> m_pages = new List<Tuple<BarPanel, IPage>>
        {
            new Tuple<BarPanel, IPage>(null, new PageInitialInfo { Dock = DockStyle.Fill, TabStop = false }),
            new Tuple<BarPanel, IPage>(null, new PageSourceServer { Dock = DockStyle.Fill, TabStop = false }),
            new Tuple<BarPanel, IPage>(null, new PageTargetServer { Dock = DockStyle.Fill, TabStop = false }),
            new Tuple<BarPanel, IPage>(null, new PageSelection { Dock = DockStyle.Fill, TabStop = false }),
            new Tuple<BarPanel, IPage>(null, new PageReview { Dock = DockStyle.Fill, TabStop = false }),
            new Tuple<BarPanel, IPage>(null, new PageMigration { Dock = DockStyle.Fill, TabStop = false }),
            new Tuple<BarPanel, IPage>(null, new PageSummary { Dock = DockStyle.Fill, TabStop = false }),
        };

        /// <summary>
        /// Index into m_pages; starts at 0, the first page, and Reset returns it there.
        /// </summary>
        private int m_currentPage;

        public int PagesCount
        {
            get { return m_pages.Count; }
        }

        public bool IsPreviousAvailable
        {
            get
            {
                return m_currentPage != 0;
            }
        }

        public bool IsNextAvailable
        {
            get
            {
                // With seven pages this is true for indexes 0 through 5; index 6 is the last page.
                return m_currentPage < (PagesCount - 1);
            }
        }

        public PageManager()
        {
            GenerateBars();
        }

        public void Reset()
        {
            m_currentPage = 0;
        }

        public void MoveNextPage()
        {
            // No bounds check here: callers test IsNextAvailable first, since an index past the
            // end makes the list lookups in GetCurrentPage throw.
            ++m_currentPage;
        }

        public void MovePreviousPage()
        {
            // Checked by IsPreviousAvailable; an index below 0 would make the list lookups throw.
            --m_currentPage;
        }

        public IPage GetCurrentPage()
        {
            return m_pages[m_currentPage].Item2;
        }

        public BarPanel GetCurrentBarPanel()
        {
            return m_pages[m_currentPage].Item1;
        }

        /// <summary>
        /// Yields lazily in list order as an untyped IEnumerable, so callers cast each item to
        /// BarPanel.
        /// </summary>
        public IEnumerable GoThroughBarPanels()
        {
            foreach (Tuple<BarPanel, IPage> pageInfo in m_pages)
            {
                yield return pageInfo.Item1;
            }
        }

        public IEnumerable GoThroughAllPages()
        {
            foreach (Tuple<BarPanel, IPage> pageInfo in m_pages)
            {
                yield return pageInfo.Item2;
            }
        }

        private BarPanel CreateBarPanel(IPage page)
        {
            BarPanel result = new BarPanel();
            result.Dock = DockStyle.Fill;
            result.TabStop = false;
            // The icon key and caption come from the page itself, so each bar matches its page.
            result.SetImage(ImageHelper.Instance.GetIcon(page.BarPanelIcon));
            result.SetText(page.BarPanelText);

            return result;
        }

        private void GenerateBars()
        {
            foreach (var pageInfo in m_pages)
            {
                pageInfo.Item1 = CreateBarPanel(pageInfo.Item2);
            }
        }
    }
}
