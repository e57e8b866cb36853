using System;
using System.Collections.Generic;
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
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>UI 用の STA スレッドで body を実行し、例外はそのまま呼び出し元へ返す</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            Thread t = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            if (!t.Join(TimeSpan.FromSeconds(90)))
                throw new TimeoutException("UI の操作が終わりません");
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static T Get<T>(object o, string name, Type type = null)
        {
            for (Type t = type ?? o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(f.IsStatic ? null : o);
            }
            throw new MissingFieldException(name);
        }

        public static void Set(object o, string name, object value)
        {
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
        /// 次に開くモーダルダイアログ (MessageBox やファイルダイアログ) を answer で処理する。
        /// 同じスレッドの Timer から開いているフォームを探して渡す。
        /// </summary>
        public static List<string> Answer(Func<Form, bool> answer)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(GetOpenForms()))
                {
                    if (f is MainForm || !f.Visible)
                        continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", All);
                    if (text != null)
                        seen.Add((string)text.GetValue(f));
                    if (answer(f))
                        timer.Stop();
                }
            };
            timer.Start();
            return seen;
        }

        /// <summary>メッセージボックスを result で閉じる</summary>
        public static List<string> AnswerMessages(DialogResult result)
        {
            return Answer(f => { f.DialogResult = result; return false; });
        }

        /// <summary>スタンドイン・サーバーを一度だけ起動する</summary>
        public static void StartStandIn()
        {
            if (!standInStarted)
                StandIn.Server.Start();
            standInStarted = true;
        }
        static bool standInStarted;

        /// <summary>MainForm を開き、サービスとキーワードを選んで検索ボタンを押す。チェックボックス再描画スレッドの終了まで待つ</summary>
        public static MainForm Search(string radio, string keyword, MainForm form = null)
        {
            StartStandIn();
            if (form == null)
            {
                form = new MainForm();
                form.Show();
            }
            Get<RadioButton>(form, radio).PerformClick();
            Get<TextBox>(form, "textBoxSearch").Text = keyword;
            Click(form, "buttonSearch_Click");
            WaitGrid(form);
            return form;
        }

        public static void WaitGrid(MainForm form)
        {
            Thread t = Get<Thread>(form, "chboxThread");
            while (t != null && t.IsAlive)
                Application.DoEvents();
            Application.DoEvents();
        }

        /// <summary>作業フォルダ (fPath) 内のファイルのパス</summary>
        public static string TempFile(string name)
        {
            return Get<string>(null, "fPath", typeof(MainForm)).Replace('\\', '/') + name;
        }

        static IEnumerable<Form> GetOpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }
    }
}
