/*
 * Loads debit-management settings and the start status from the database, and backup parameters
 * from an XML file beside the executable, then exposes them as read-only properties. Load must
 * return true before the srow-backed properties are read, because they use srow without a null
 * check. The status and parameter properties fall back to 0, "-" or an empty string when no row
 * was found. Both database reads share one connection and transaction that Load opens and then
 * commits or rolls back itself.
 */
using System;
using Gardatra.Db;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace Gardatra.Conto.DebitManagement
{
  public class SettingsValue
  {
    SettingsDataSet settingsDataSet = new SettingsDataSet();
    Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementSettingsTableAdapter debitManagementSettingsTableAdapter =
      new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementSettingsTableAdapter();
    Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementStatusTableAdapter debitManagementStatusTableAdapter =
      new Gardatra.Conto.DebitManagement.SettingsDataSetTableAdapters.DebitManagementStatusTableAdapter();

    /// <summary>
    /// Holds the first settings row; it stays null until a Load finds at least one row.
    /// </summary>
    SettingsDataSet.DebitManagementSettingsRow srow = null;
    /// <summary>
    /// Holds the first status row flagged as the start status, or null when no row has that flag.
    /// </summary>
    SettingsDataSet.DebitManagementStatusRow strow = null;

    SettingParamDataSet settingParamDataSet = new SettingParamDataSet();
    /// <summary>
    /// Holds the first BackupParam row read from the XML file; it is null when the file is absent
    /// or yields no rows.
    /// </summary>
    SettingParamDataSet.BackupParamRow pRow = null;

    public int EmailChannelId { get { return srow.EmailChannelId; } }
    public int SmsChannelId { get { return srow.SmsChannelId; } }
    public int ClientNoId { get { return srow.ClientNoId; } }
    public int VoucherFormat { get { return srow.VoucherFormat; } }
    public int VoucherDigits { get { return srow.VoucherDigits; } }
    /// <summary>
    /// A null column gives an empty string here instead of reaching the typed accessor for a null
    /// value.
    /// </summary>
    public string VoucherSepFirst { get { return srow.IsVoucherSepFirstNull() ? string.Empty : srow.VoucherSepFirst; } }
    public string VoucherSepLast { get { return srow.IsVoucherSepLastNull() ? string.Empty : srow.VoucherSepLast; } }
    public int YearNum { get { return srow.YearNum; } }
    public string GsmModemPort { get { return srow.GsmModemPort; } }

    public byte[] Logo { get { return srow.Logo; } }
    public byte[] HeaderLogo { get { return srow.HeaderLogo; } }

    public bool IsFillStartBrowser { get { return srow.IsFillStartBrowser; } }
    public int StartStatusId
    {
      get
      {
        if (strow == null) { return 0; }
        else { return strow.Id; }
      }
    }
    public string StartStatusName
    {
      get
      {
        if (strow == null) { return "-"; }
        else { return strow.Name; }
      }
    }
    public int StatusColor
    {
      get
      {
        if (strow == null) { return 0; }
        else { return strow.StatusColor; }
      }
    }
    public int MessageCheckingPeriod 
    {
        get 
        { 
            if(pRow == null) 
            { return 0; }
            else 
            { return pRow.MessageCheckingPeriod; }
        } 
    }
    public string BackupPath 
    { 
        get 
        {
            if (pRow == null)
            { return string.Empty; }
            else
            { return pRow.BackupPath; }
        }     
    }
    /// <summary>
    /// Returns false only when the settings table is empty; on a database error it rolls back,
    /// closes the connection and rethrows.
    /// </summary>
    public bool Load()
    {
      SqlConnection sqlConnection = ConnectionManager.GetSqlConnection();
      sqlConnection.Open();
      SqlTransaction trx = sqlConnection.BeginTransaction();
      try
      {
        // Both adapters get the same connection and transaction, so both fills run inside the
        // transaction opened above.
        debitManagementSettingsTableAdapter.Connection = sqlConnection;
        debitManagementSettingsTableAdapter.Transaction = trx;

        debitManagementStatusTableAdapter.Connection = sqlConnection;
        debitManagementStatusTableAdapter.Transaction = trx;

        debitManagementSettingsTableAdapter.Fill(settingsDataSet.DebitManagementSettings);
        if (settingsDataSet.DebitManagementSettings.Rows.Count == 0)
        {
          trx.Rollback();
          sqlConnection.Close();
          return false;
        }
        else
          srow = (SettingsDataSet.DebitManagementSettingsRow)settingsDataSet.DebitManagementSettings.Rows[0];

        debitManagementStatusTableAdapter.Fill(settingsDataSet.DebitManagementStatus);
        // Reset first so a reload with no flagged status leaves the start-status properties at
        // their defaults, not at an earlier row.
        strow = null;
        // Only the first flagged row counts; later rows with IsStartStatus set are ignored.
        foreach (SettingsDataSet.DebitManagementStatusRow row in settingsDataSet.DebitManagementStatus.Rows)
        {
          if (row.IsStartStatus)
          {
            strow = row;
            break;
          }
        }

        #region Message Checking Period
        string pluginParamPathBack = Path.GetDirectoryName(Application.ExecutablePath) + "\\BackupPath.xml";
        // Any failure reading or parsing the file is swallowed and Load still commits; pRow then
        // keeps an earlier Load's row if reading failed before the reset below, or stays null
        // after it.
        try
        {
            if (File.Exists(pluginParamPathBack))
            {
                StreamReader streamReader = new StreamReader(pluginParamPathBack);
                string xmlText = streamReader.ReadToEnd();
                streamReader.Close();

                // Clearing first keeps rows from an earlier Load out, so Rows[0] comes from this
                // file.
                settingParamDataSet.BackupParam.Clear();
                pRow = null;

                Gardatra.Util.PluginParam.ReadXml(settingParamDataSet, xmlText);

                if (settingParamDataSet.BackupParam.Rows.Count > 0)
                {
                    pRow = (SettingParamDataSet.BackupParamRow)settingParamDataSet.BackupParam.Rows[0];
                }               
            }
        }
        catch
        {
        }        
        #endregion

        trx.Commit();
        sqlConnection.Close();
      }
      catch (Exception ex) { trx.Rollback(); sqlConnection.Close(); throw ex; }
      return true;
    }
  }
}
