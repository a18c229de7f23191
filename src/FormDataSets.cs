using System;
using System.Data;
using System.Windows.Forms;

namespace ReqMoney
{
	/// <summary>
	/// Storage of the calculations of one medical organisation: the DataSet is kept in
	/// data\RASCHET&lt;code&gt;.xml beside the program, with its schema written inline.
	/// </summary>
	public class FormDataSets
	{
		public DataSet dataSetRaschetes = new DataSet("RASCHETES");

		string FileName(int codeMedOffice)
		{
			return Application.StartupPath + @"\data\RASCHET" + codeMedOffice.ToString() + ".xml";
		}

		public void DataSetRaschetes_Load(int codeMedOffice)
		{
			dataSetRaschetes.Clear();
			dataSetRaschetes.ReadXml(FileName(codeMedOffice), XmlReadMode.ReadSchema);
		}

		public bool DataSetRaschetes_Save(int codeMedOffice)
		{
			try
			{
				dataSetRaschetes.WriteXml(FileName(codeMedOffice), XmlWriteMode.WriteSchema);
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Ошибка при сохранении расчета", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
	}
}
