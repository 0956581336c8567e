using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using RalneVo.ClassLibraries;
using System.Collections.Generic;

namespace ZenvoDex
{
  public partial class TaskManager : Office2007Form
  {
    private readonly List<string> _names = new List<string>();    
    
    
    private Hashtable _activeProcesses = new Hashtable();
    private System.Windows.Forms.Timer _tmr = new System.Windows.Forms.Timer();

    public TaskManager(bool bCalledFromInstall)
    {
      InitializeComponent();

      if (!bCalledFromInstall)
      {
        Visible = false; 
      }

      LoadExternalProcessNames();


      InitProcessNames();
      
      if (bCalledFromInstall)
      {
        DirectlyKillAll();

        Thread.Sleep(2000);

        Process p = Process.GetCurrentProcess();
        Process []ps = Process.GetProcessesByName(p.ProcessName);
        foreach (Process p1 in ps)
        {
          p1.Kill();
        }
      }
      else
      {
        StartTimer();
      }

    }

    private void DirectlyKillAll()
    {
      CheckActiveProcesses();
      KillActiveProcesses();
    }//DirectlyKillAll

    private void StartTimer()
    {
      _tmr.Interval = 1000;
      _tmr.Tick += _tmr_Tick;
      _tmr.Start();
    }

    private void CheckActiveProcesses()
    {
      Process[] arrActiveProcess = Process.GetProcesses();

      _activeProcesses.Clear();
      foreach (Process activeProcess in arrActiveProcess)
      {
        try // Mono reads the name only now: a process that has ended since GetProcesses() throws
        {
        if (_names.Contains(activeProcess.ProcessName.ToUpperInvariant()))
        {
          _activeProcesses[activeProcess.ProcessName.ToUpperInvariant()] = activeProcess;       
        }
        }
        catch (InvalidOperationException)
        {
        }
      }
    }//CheckActiveProcesses
    
    
    private void UpdateLists()
    {
      listViewEx1.BeginUpdate();

      // Check remove
      for (int i = 0; i < listViewEx1.Items.Count; i++)
      {
        ListViewItem lvItem = listViewEx1.Items[i];
        if (!_activeProcesses.ContainsKey(lvItem.Text.ToUpperInvariant()))
        {
          listViewEx1.Items.Remove(lvItem);
          i--;
        }
      }

      // Check Add
      foreach (DictionaryEntry activeProcess in _activeProcesses)
      {
        Process p = (Process) (activeProcess.Value);
        if (!YetIn(p.ProcessName))
        {
          listViewEx1.Items.Add(p.ProcessName, p.ProcessName);
        }
      }

      listViewEx1.EndUpdate();
    }//UpdateLists


    private bool YetIn(string p)
    {
      foreach (ListViewItem item in listViewEx1.Items)
      {
        if (item.Text == p)
        {
          return true;
        }
      }

      return false;
    }//YetIn
 

    private void LoadExternalProcessNames()
    {
      if (!File.Exists(PrinefenIni.GetDirSystem() + @"\Programs32.txt"))
      {
        return;
      }

      // Read from File
      using (StreamReader sr = new StreamReader(PrinefenIni.GetDirSystem() + @"\Programs32.txt"))
      {
        while (!sr.EndOfStream)
        {
          _names.Add(sr.ReadLine().ToUpperInvariant());  
        }

        sr.Close();
      }
    }//LoadExternalProcessNames

    
    private void InitProcessNames()
    {
      _names.Add("WSC".ToUpperInvariant());
      _names.Add("WSCM".ToUpperInvariant());
      _names.Add("WSCE".ToUpperInvariant());
      _names.Add("WSCF".ToUpperInvariant());
      _names.Add("Simul3D".ToUpperInvariant());
      _names.Add("TecnoManager".ToUpperInvariant());
      _names.Add("ArcManager".ToUpperInvariant());
      _names.Add("DbConfEdi".ToUpperInvariant());
      _names.Add("LangManager".ToUpperInvariant());
      _names.Add("Nesting".ToUpperInvariant());
      _names.Add("Optimizer".ToUpperInvariant());
      _names.Add("OptimizerSim".ToUpperInvariant());
      _names.Add("Simulator".ToUpperInvariant());
      _names.Add("ViewErr".ToUpperInvariant());
      _names.Add("PrinefenEdi32".ToUpperInvariant());
      _names.Add("DbEdi32".ToUpperInvariant());
      _names.Add("PrinefenCad".ToUpperInvariant());
      _names.Add("PrinefenWorks".ToUpperInvariant());
      _names.Add("Albatros".ToUpperInvariant());
      _names.Add("CncPrinefen32".ToUpperInvariant());
      _names.Add("Langs".ToUpperInvariant());
      _names.Add("Hookme".ToUpperInvariant());
      _names.Add("PrinefenPass32".ToUpperInvariant());
      _names.Add("PrinefenPas~1".ToUpperInvariant());
      _names.Add("StoneEmu".ToUpperInvariant());
      _names.Add("ViewRer".ToUpperInvariant());
      _names.Add("Pastudio".ToUpperInvariant());
      _names.Add("BuildSyn32".ToUpperInvariant());
      _names.Add("Oscillos".ToUpperInvariant());
      _names.Add("PrinefenSock".ToUpperInvariant());
    }//Init Names


    private void KillActiveProcesses()
    {
      string strFault = "";

      if (listViewEx1.SelectedItems.Count > 0)
      {
        try
        {
          foreach (ListViewItem item in listViewEx1.SelectedItems)
          {
            strFault = item.Text;

            ((Process)_activeProcesses[item.Text.ToUpperInvariant()]).Kill();
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Unable to Kill Process \"" + strFault + "\"");
        }
      }
      else 
      {
        try
        {
          foreach (DictionaryEntry item in _activeProcesses)
          {
            Process p = (Process) item.Value;
            strFault = p.ProcessName;
            ((Process)p).Kill();
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, "Unable to Kill Process \"" + strFault + "\"");
        }
      }
    }//KillActiveProcesses


    private void kIll_Click(object sender, EventArgs e)
    {
      _tmr.Stop();
      KillActiveProcesses();          
      _tmr.Start();
    }

    void _tmr_Tick(object sender, EventArgs e)
    {
      CheckActiveProcesses();
      listViewEx1.Invoke(new MethodInvoker(UpdateLists));
    }

    private void listViewEx1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }//listViewEx1_SelectedIndexChanged
  }
}
