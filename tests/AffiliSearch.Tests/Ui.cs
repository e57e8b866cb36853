/*
 * Runs MainForm and its dialogs on one shared STA thread with a message loop, and offers
 * reflection helpers that read private fields and call private handlers. Run starts that thread
 * lazily, points MainForm's static fPath at a fresh temporary folder, and posts each test body to
 * the thread. It then blocks until the body finishes and rethrows its exception. The other helpers
 * drive the form from inside a body: OpenForm fills service keys, Search picks a service and waits
 * for the grid, Tick toggles a row, and Dialogs answers modal windows from a timer thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace AffiliSearch.Tests
{
    /// <summary>
    /// 実際の MainForm をリフレクションで操作するためのテスト用ヘルパー
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Covers every member kind, so private and static members of MainForm and of WinForms
        /// types are found.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// A hidden control owned by the UI thread; its BeginInvoke is how Run posts each body onto
        /// that thread.
        /// </summary>
        static Control marshal;
        static Thread ui;
        /// <summary>
        /// Static and never cleared, so a form answered by one Dialogs with once set is skipped by
        /// every later Dialogs too.
        /// </summary>
        static HashSet<Form> handled = new HashSet<Form>();
        /// <summary>
        /// Completion event of the last posted body; a body that timed out makes the next Run throw
        /// instead of queuing behind it.
        /// </summary>
        static ManualResetEvent previous;

        /// <summary>実行中のテストのフォルダ。作業フォルダ (fPath) はその下の tmp、保存するファイルはここに置く</summary>
        public static string Work;

        /// <summary>
        /// テスト全体で共有する UI スレッド (STA、メッセージループ付き) で body を実行し、例外は呼び出し元へ返す。
        /// Mono の WinForms は複数の UI スレッドを想定しないため、スレッドは一つにする。
        /// テストごとに一時フォルダを作って fPath をそこへ向け、終わったら settings.xml とともに消す。
        /// </summary>
        public static void Run(Action body)
        {
            // 前のテストの body が終わっていなければ、その中で入れ子に動かさない
            if (previous != null && !previous.WaitOne(0))
                throw new InvalidOperationException("前のテストの UI の操作がまだ終わっていません");
            if (ui == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                ui = new Thread(() =>
                {
                    marshal = new Control();
                    // Reading Handle creates the window handle that BeginInvoke needs, and ready
                    // is set only afterwards.
                    IntPtr handle = marshal.Handle;
                    ready.Set();
                    Application.Run();
                });
                // Background, so the endless Application.Run loop does not keep the test process
                // alive.
                ui.IsBackground = true;
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                ready.WaitOne();
            }
            Exception error = null;
            ManualResetEvent done = previous = new ManualResetEvent(false);
            string work = Work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "affili-" + Guid.NewGuid().ToString("N"))).FullName;
            // fPath is static, hence the null target; the trailing separator lets file names be
            // appended directly, as TempFile does.
            typeof(MainForm).GetField("fPath", All).SetValue(null, Path.Combine(work, "tmp") + Path.DirectorySeparatorChar);
            marshal.BeginInvoke((MethodInvoker)(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    // settings.xml lives in the current directory, so deleting it keeps one test's
                    // saved window from reaching the next.
                    File.Delete("settings.xml");
                    Directory.Delete(work, true);
                    done.Set();
                }
            }));
            if (!done.WaitOne(TimeSpan.FromSeconds(30)))
                throw new TimeoutException("UI の操作が終わりません");
            // The original exception stays as InnerException while the rethrow happens on the test
            // thread.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static T Get<T>(object o, string name, Type type = null)
        {
            // GetField does not return private fields declared on base types, so the loop climbs
            // BaseType until a class declares name. When type is given, o may be null for a static
            // field.
            for (Type t = type ?? o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(f.IsStatic ? null : o);
            }
            throw new MissingFieldException(name);
        }

        public static void Set(object o, string name, object value)
        {
            // Unlike Get, only the runtime type itself is searched.
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        /// <summary>イベントハンドラ (object sender, EventArgs e) を呼ぶ</summary>
        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// 開いている間、モーダルダイアログ (MessageBox やファイルダイアログ) を answer で処理し、
        /// MessageBox の本文を Texts に集める。同じスレッドの Timer から開いているフォームを探して渡す。
        /// </summary>
        public class Dialogs : IDisposable
        {
            public List<string> Texts = new List<string>();
            System.Threading.Timer timer;
            bool disposed;

            /// <param name="once">false: 閉じるまで answer を繰り返す (準備中のファイルダイアログがボタンを無視することがあるため)</param>
            public Dialogs(Action<Form> answer, bool once = true)
            {
                // WinForms の Timer はモーダルループ内で止まることがあるため、別スレッドから UI スレッドへ BeginInvoke する
                // Dispose の後に届いた回 (スレッドプールで待っていた回) は、次の操作のダイアログに答えないよう何もしない
                timer = new System.Threading.Timer(_ =>
                {
                    // OpenForms is enumerated on a pool thread; if it changes meanwhile, the
                    // enumeration throws and this tick is skipped.
                    List<Form> forms = new List<Form>();
                    try { forms.AddRange(GetOpenForms()); }
                    catch (InvalidOperationException) { return; }
                    foreach (Form f in forms)
                    {
                        // BeginInvoke needs a live handle, so forms without one are left for a
                        // later tick.
                        if (f is MainForm || f.IsDisposed || !f.IsHandleCreated)
                            continue;
                        MethodInvoker reply = () =>
                        {
                            // Rechecked on the UI thread, because the form may have closed, or
                            // been answered, between the tick and this call.
                            if (disposed || !f.Visible || f.IsDisposed || handled.Contains(f))
                                return;
                            try { answer(f); }
                            catch (Exception) { return; }  // まだ表示の途中: 次の回で再試行
                            if (once)
                                handled.Add(f);
                            // Only forms that declare msgbox_text add to Texts, so file dialogs
                            // contribute nothing.
                            FieldInfo text = f.GetType().GetField("msgbox_text", All);
                            if (text != null)
                                Texts.Add((string)text.GetValue(f));
                        };
                        try { f.BeginInvoke(reply); }
                        catch (InvalidOperationException) { }  // 確かめた直後に閉じて破棄されたフォーム
                    }
                }, null, 100, 100);
            }

            public void Dispose()
            {
                // The flag is set before the timer stops, so callbacks already queued return
                // without answering.
                disposed = true;
                timer.Dispose();
            }
        }

        /// <summary>MessageBox を result のボタン (無ければ最初のボタン) で閉じ続ける</summary>
        public static Dialogs Messages(DialogResult result)
        {
            return new Dialogs(f =>
            {
                // For DialogResult.Yes, ToString gives "Yes", which is compared with each button's
                // text; null slots are skipped.
                Button[] buttons = Get<Button[]>(f, "buttons");
                (Array.Find(buttons, b => b != null && b.Text == result.ToString()) ?? buttons[0]).PerformClick();
            });
        }

        /// <summary>スタンドイン・サーバーを一度だけ起動する</summary>
        public static void StartStandIn()
        {
            if (!standInStarted)
                StandIn.Server.Start();
            standInStarted = true;
        }
        static bool standInStarted;

        /// <summary>MainForm を開き、各サービスのキーにテスト用の値を入れる (コンストラクタの ReadID の後で)</summary>
        public static MainForm OpenForm()
        {
            StartStandIn();
            MainForm form = new MainForm();
            form.Show();
            // The service keys are written after the form is constructed and shown, so they
            // replace whatever it loaded itself.
            MainForm.rtInfo.affiliateID = "aff-test";
            MainForm.aInfo.id = "tag-test";
            MainForm.aInfo.accessKeyId = "AKIDTEST";
            MainForm.aInfo.SecretAccessKey = "secret";
            MainForm.dInfo.accessCode = "dws-test";
            MainForm.kInfo.apiCode = "kakaku-test";
            return form;
        }

        /// <summary>サービスとキーワードを選んで検索ボタンを押す。チェックボックス再描画スレッドの終了まで待つ</summary>
        public static MainForm Search(string radio, string keyword, MainForm form = null)
        {
            form = form ?? OpenForm();
            // Clicks only when the service is not yet selected, so reusing a form on the same
            // service clicks nothing.
            if (!Get<RadioButton>(form, radio).Checked)
                Get<RadioButton>(form, radio).PerformClick();
            Get<TextBox>(form, "textBoxSearch").Text = keyword;
            // Calls the private click handler directly by name, with a null sender.
            Click(form, "buttonSearch_Click");
            WaitGrid(form);
            return form;
        }

        public static void WaitGrid(MainForm form)
        {
            // Pumping messages while the thread runs lets any work it marshals to the UI thread
            // proceed. The last DoEvents handles what was posted just before it ended, and a null
            // field skips the wait.
            Thread t = Get<Thread>(form, "chboxThread");
            while (t != null && t.IsAlive)
                Application.DoEvents();
            Application.DoEvents();
        }

        /// <summary>
        /// ユーザーと同じく、行のチェックボックスにフォーカスしてスペースキーで切り替え、別のセルへ移ったときと同じく編集を確定する
        /// (Mono のチェックボックスセルは、セルを離れるまで値を確定しない)
        /// </summary>
        public static void Tick(MainForm form, int row)
        {
            DataGridView grid = Get<DataGridView>(form, "dataGridView1");
            grid.CurrentCell = grid[0, row];
            KeyEventArgs space = new KeyEventArgs(Keys.Space);
            // OnKeyDown and OnKeyUp are protected, so they are invoked by reflection to press
            // Space on the current cell.
            typeof(DataGridView).GetMethod("OnKeyDown", All).Invoke(grid, new object[] { space });
            typeof(DataGridView).GetMethod("OnKeyUp", All).Invoke(grid, new object[] { space });
            grid.EndEdit();
            Application.DoEvents();
        }

        /// <summary>選択一覧の表示名</summary>
        public static string[] ListNames(MainForm form)
        {
            List<string> names = new List<string>();
            foreach (ListViewItem item in Get<ListView>(form, "listViewSelect").Items)
                names.Add(item.Text);
            return names.ToArray();
        }

        /// <summary>作業フォルダ (fPath) 内のファイルのパス</summary>
        public static string TempFile(string name)
        {
            // Backslashes become forward slashes, and name is appended directly because Run's
            // fPath ends with a separator.
            return Get<string>(null, "fPath", typeof(MainForm)).Replace('\\', '/') + name;
        }

        static IEnumerable<Form> GetOpenForms()
        {
            // An iterator, so the enumeration runs inside the caller's AddRange, whose try catches
            // a changed collection.
            foreach (Form f in Application.OpenForms)
                yield return f;
        }
    }
}
