/*
 * Provides a step-by-step wizard. Wizard keeps an ordered page collection and shows one page at a
 * time above a bottom bar with Back, Next and Cancel. Back and Next go through SwitchTo, which
 * lets a BeforeSwitchPages handler veto the move, then shows the page and raises AfterSwitchPages.
 * On the last page, Next raises Finish and closes the hosting form; Cancel closes it unless a
 * handler sets e.Cancel. WizardPage paints its own header or welcome layout, using images taken
 * from its parent Wizard.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pelteza.controls
{
  public enum WizardPageStyle
  {
    Standard,
    Welcome,
    Finish
  }

  /// <summary>
  /// Страница мастера: заголовок и описание рисуются в ее верхней части (Standard)
  /// или рядом с картинкой приветствия (Welcome, Finish)
  /// </summary>
  public class WizardPage : Panel
  {
    private const int HEADER_HEIGHT = 64;
    private const int WELCOME_WIDTH = 164;
    private string title = "";
    private string description = "";
    private WizardPageStyle style = WizardPageStyle.Standard;

    public WizardPage()
    {
      // ResizeRedraw repaints the whole page on resize, because the header and text rectangles
      // depend on Width and Height.
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
    }

    public string Title
    {
      get { return title; }
      set { title = value; Invalidate(); }
    }

    public string Description
    {
      get { return description; }
      set { description = value; Invalidate(); }
    }

    [DefaultValue(WizardPageStyle.Standard)]
    public WizardPageStyle Style
    {
      get { return style; }
      set { style = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      // Images come only from a direct Wizard parent; a page placed elsewhere paints without them.
      Wizard wizard = Parent as Wizard;
      using (Font bold = new Font(Font, FontStyle.Bold))
      {
        if (style == WizardPageStyle.Standard)
        {
          e.Graphics.FillRectangle(Brushes.White, 0, 0, Width, HEADER_HEIGHT);
          e.Graphics.DrawLine(SystemPens.ControlDark, 0, HEADER_HEIGHT, Width, HEADER_HEIGHT);
          if (wizard != null && wizard.HeaderImage != null)
            e.Graphics.DrawImage(wizard.HeaderImage, Width - HEADER_HEIGHT, 4, HEADER_HEIGHT - 8, HEADER_HEIGHT - 8);
          e.Graphics.DrawString(title, bold, SystemBrushes.ControlText, 16, 10);
          // On a page 500 pixels wide, the text box spans x 32 to 428 and y 30 to 64, ending 8
          // pixels before the image.
          e.Graphics.DrawString(description, Font, SystemBrushes.ControlText,
            new RectangleF(32, 30, Width - HEADER_HEIGHT - 40, HEADER_HEIGHT - 30));
        }
        else
        {
          e.Graphics.FillRectangle(Brushes.White, 0, 0, Width, Height);
          if (wizard != null && wizard.WelcomeImage != null)
            e.Graphics.DrawImage(wizard.WelcomeImage, 0, 0, WELCOME_WIDTH, Height);
          using (Font large = new Font(Font.FontFamily, Font.Size * 1.6f, FontStyle.Bold))
            e.Graphics.DrawString(title, large, SystemBrushes.ControlText,
              new RectangleF(WELCOME_WIDTH + 16, 16, Width - WELCOME_WIDTH - 32, 60));
          e.Graphics.DrawString(description, Font, SystemBrushes.ControlText,
            new RectangleF(WELCOME_WIDTH + 16, 84, Width - WELCOME_WIDTH - 32, Height - 100));
        }
      }
    }
  }

  public class WizardPageCollection : Collection<WizardPage>
  {
    /// <summary>
    /// Pages are added in array order, and Next walks them in that order.
    /// </summary>
    public void AddRange(WizardPage[] pages)
    {
      foreach (WizardPage page in pages)
        Add(page);
    }
  }

  /// <summary>
  /// Мастер: показывает по одной свои страницы Pages, по порядку, с кнопками Назад, Далее и Отмена
  /// </summary>
  public class Wizard : UserControl
  {
    public class AfterSwitchPagesEventArgs : EventArgs
    {
      private int oldIndex;
      private int newIndex;

      public AfterSwitchPagesEventArgs(int oldIndex, int newIndex)
      {
        this.oldIndex = oldIndex;
        this.newIndex = newIndex;
      }

      public int OldIndex { get { return oldIndex; } }
      public int NewIndex { get { return newIndex; } }
    }

    public class BeforeSwitchPagesEventArgs : AfterSwitchPagesEventArgs
    {
      private bool cancel = false;

      public BeforeSwitchPagesEventArgs(int oldIndex, int newIndex) : base(oldIndex, newIndex)
      {
      }

      public bool Cancel
      {
        get { return cancel; }
        set { cancel = value; }
      }
    }

    public delegate void AfterSwitchPagesEventHandler(object sender, AfterSwitchPagesEventArgs e);
    public delegate void BeforeSwitchPagesEventHandler(object sender, BeforeSwitchPagesEventArgs e);

    public event AfterSwitchPagesEventHandler AfterSwitchPages;
    public event BeforeSwitchPagesEventHandler BeforeSwitchPages;
    public event EventHandler Finish;
    public event CancelEventHandler Cancel;

    private const string TEXT_NEXT = "Далее >";
    private const string TEXT_FINISH = "Готово";
    private WizardPageCollection pages = new WizardPageCollection();
    /// <summary>
    /// -1 means no page has been shown yet; OnLoad checks this to show the first page once.
    /// </summary>
    private int selectedIndex = -1;
    private Image headerImage;
    private Image welcomeImage;
    private FlowLayoutPanel buttonPanel;
    private Button btBack;
    private Button btNext;
    private Button btCancel;

    public Wizard()
    {
      btBack = NewButton("< Назад");
      btNext = NewButton(TEXT_NEXT);
      btCancel = NewButton("Отмена");
      btCancel.Margin = new Padding(16, 0, 0, 0);
      btBack.Click += delegate { Back(); };
      btNext.Click += delegate { Next(); };
      btCancel.Click += delegate { CancelWizard(); };
      buttonPanel = new FlowLayoutPanel();
      buttonPanel.FlowDirection = FlowDirection.RightToLeft;
      buttonPanel.Padding = new Padding(0, 12, 12, 0);
      buttonPanel.Dock = DockStyle.Bottom;
      buttonPanel.Height = 48;
      buttonPanel.Paint += delegate(object sender, PaintEventArgs e)
      {
        e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, buttonPanel.Width, 0);
      };
      // With right-to-left flow, the first control added sits rightmost, so the bar reads Back,
      // Next, Cancel from left to right, with a 16-pixel gap before Cancel.
      buttonPanel.Controls.AddRange(new Control[] { btCancel, btNext, btBack });
      Controls.Add(buttonPanel);
      Dock = DockStyle.Fill;
    }

    private static Button NewButton(string text)
    {
      Button button = new Button();
      button.Text = text;
      button.Size = new Size(80, 25);
      button.Margin = new Padding(0);
      return button;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public WizardPageCollection Pages
    {
      get { return pages; }
    }

    public Image HeaderImage
    {
      get { return headerImage; }
      set { headerImage = value; Invalidate(true); }
    }

    public Image WelcomeImage
    {
      get { return welcomeImage; }
      set { welcomeImage = value; Invalidate(true); }
    }

    /// <summary>
    /// ShowPage re-enables Next on every page change, so a handler that wants it off must set this
    /// in AfterSwitchPages or later.
    /// </summary>
    [Browsable(false)]
    public bool NextEnabled
    {
      get { return btNext.Enabled; }
      set { btNext.Enabled = value; }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Shows the first page without raising the switch events. With no pages, nothing is shown
      // and selectedIndex stays -1.
      if (selectedIndex < 0 && pages.Count > 0)
        ShowPage(0);
    }

    // Переход на соседнюю страницу: BeforeSwitchPages может его отменить, затем AfterSwitchPages
    private void SwitchTo(int newIndex)
    {
      int oldIndex = selectedIndex;
      BeforeSwitchPagesEventArgs before = new BeforeSwitchPagesEventArgs(oldIndex, newIndex);
      if (BeforeSwitchPages != null)
        BeforeSwitchPages(this, before);
      // A cancelled switch leaves the page, the buttons and selectedIndex unchanged, and raises no
      // AfterSwitchPages.
      if (before.Cancel)
        return;
      ShowPage(newIndex);
      if (AfterSwitchPages != null)
        AfterSwitchPages(this, new AfterSwitchPagesEventArgs(oldIndex, newIndex));
    }

    private void ShowPage(int index)
    {
      selectedIndex = index;
      for (int i = 0; i < pages.Count; i++)
      {
        if (i == index)
        {
          // Sized to the client area minus the 48-pixel button bar. Only bounds and visibility
          // change here; the page is not added to Controls.
          pages[i].SetBounds(0, 0, ClientSize.Width, ClientSize.Height - buttonPanel.Height);
          pages[i].Visible = true;
          pages[i].BringToFront();
        }
        else
          pages[i].Visible = false;
      }
      btBack.Enabled = index > 0;
      btNext.Enabled = true;
      // With a single page, index 0 is both first and last, so Back is disabled and Next shows the
      // finish text.
      btNext.Text = index == pages.Count - 1 ? TEXT_FINISH : TEXT_NEXT;
    }

    private void Back()
    {
      if (selectedIndex > 0)
        SwitchTo(selectedIndex - 1);
    }

    private void Next()
    {
      // On the last page, Finish is raised without a chance to cancel, and then the form closes.
      if (selectedIndex < pages.Count - 1)
      {
        SwitchTo(selectedIndex + 1);
        return;
      }
      if (Finish != null)
        Finish(this, EventArgs.Empty);
      CloseForm();
    }

    private void CancelWizard()
    {
      CancelEventArgs e = new CancelEventArgs();
      if (Cancel != null)
        Cancel(this, e);
      if (!e.Cancel)
        CloseForm();
    }

    private void CloseForm()
    {
      Form form = FindForm();
      // Outside a form, Finish and Cancel only raise their events.
      if (form != null)
        form.Close();
    }
  }
}
