using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace UI.Reports
{
    /// <summary>
    /// Shows one UCReportCard per QuickCard, row by row, and passes the cards' events on.
    /// </summary>
    public class UCReportCards : UserControl
    {
        public delegate void RightTopEvent(QuickCard entity);
        public delegate void LeftTopEvent(QuickCard entity);
        public delegate void LeftTopExEvent(QuickCard entity);
        public delegate void ViewReportEvent(QuickCard entity);
        public delegate void UpdateEntityEvent(QuickCard entity);

        public event RightTopEvent OnRightTopClick;
        public event LeftTopEvent OnLeftTopClick;
        public event LeftTopExEvent OnLeftTopExClick;
        public event ViewReportEvent ViewReport;
        public event UpdateEntityEvent OnUpdate;

        private IEnumerable<QuickCard> bindSource;
        private List<UCReportCard> cards = new List<UCReportCard>();

        public int VerticalSpace { get; set; }

        public int HorizontalSpace { get; set; }

        public int LeftMargin { get; set; }

        public int TopMargin { get; set; }

        /// <summary>
        /// The cards to show (a list or an array); null shows none. Cards already shown are
        /// reused, so a card whose event is being handled stays alive.
        /// </summary>
        public IEnumerable<QuickCard> BindSource
        {
            get { return bindSource; }
            set
            {
                bindSource = value;
                List<QuickCard> list = value == null ? new List<QuickCard>() : value.ToList();
                while (cards.Count > list.Count)
                {
                    UCReportCard card = cards[cards.Count - 1];
                    cards.RemoveAt(cards.Count - 1);
                    this.Controls.Remove(card);
                    card.Dispose();
                }
                for (int i = 0; i < list.Count; i++)
                {
                    if (i < cards.Count)
                    {
                        cards[i].SetCardEntity(list[i]);
                    }
                    else
                    {
                        UCReportCard card = new UCReportCard(list[i]);
                        card.BorderStyle = BorderStyle.FixedSingle;
                        card.ViewReport += q => { if (ViewReport != null) ViewReport(q); };
                        card.OnRightTopClick += q => { if (OnRightTopClick != null) OnRightTopClick(q); };
                        card.OnLeftTopClick += q => { if (OnLeftTopClick != null) OnLeftTopClick(q); };
                        card.OnLeftTopExClick += q => { if (OnLeftTopExClick != null) OnLeftTopExClick(q); };
                        card.OnUpdate += q => { if (OnUpdate != null) OnUpdate(q); };
                        cards.Add(card);
                        this.Controls.Add(card);
                    }
                }
                LayoutCards();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutCards();
        }

        private void LayoutCards()
        {
            int x = LeftMargin, y = TopMargin;
            foreach (UCReportCard card in cards)
            {
                if (x > LeftMargin && x + card.Width > this.ClientSize.Width)
                {
                    x = LeftMargin;
                    y += card.Height + VerticalSpace;
                }
                card.Location = new Point(x + AutoScrollPosition.X, y + AutoScrollPosition.Y);
                x += card.Width + HorizontalSpace;
            }
        }
    }
}
