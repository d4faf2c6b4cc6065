using System;
using System.Windows.Forms;
using Ice.Contracts;
using Erp.Contracts;
using Erp.Proc;
using Erp.Proxy.Proc;
using Erp.BO;

namespace Erp.Adapters
{
	/// <summary>
	/// A support adapter to handle all the work related to the procedure. 
	/// Methods here are called by Transaction to call the procedure business object and return data to the UX
	/// </summary>
	public class CopyBudgetProcAdapter
	{
		/// <summary>
		/// Null until BOConnect succeeds; each BO call before that throws NullReferenceException.
		/// </summary>
		private CopyBudgetProcImpl procBO;
		/// <summary>
		/// Created once and reused. RunDirect, SubmitToAgent, SaveProcessTask and GetParamTaskDef
		/// all send this same dataset.
		/// </summary>
		private Erp.Proc.CopyBudgetProcDataSet procData;
		private System.Object sender;
		private bool isConnected = false;

		/// <summary>
		/// creates a new instance of my adapter
		/// </summary>
		public CopyBudgetProcAdapter(System.Object Sender)
		{
			procData = new Erp.Proc.CopyBudgetProcDataSet();
			sender = Sender;
			isConnected = false;
		}

		/// <summary>
		/// Property to return the dataset used for report parameters
		/// </summary>
		public Erp.Proc.CopyBudgetProcDataSet ProcData
		{
			get { return procData; }
		}

		public System.Object Sender
		{
			get { return sender; }
		}

		/// <summary>
		/// clears the procData
		/// </summary>
		public void ClearData()
		{
			procData.Clear();
		}

		/// <summary>
		/// connects the procBO
		/// </summary>
		public bool BOConnect()
		{
			// Calling this again keeps the existing procBO and does not create a new one.
			if(this.isConnected)
			{
				return true;
			}

			bool rtnValue = true;

			try
			{
				//creating the BO
				if (sender != null && sender.GetType().GetInterface("ILaunch") != null && (sender as Ice.Lib.Framework.ILaunch).Session != null)
				{
					procBO = Ice.Lib.Framework.WCFServiceSupport.CreateImpl<CopyBudgetProcImpl>((Ice.Core.Session)(sender as Ice.Lib.Framework.ILaunch).Session, ImplBase<CopyBudgetProcSvcContract>.UriPath);
				}
				else
				{
					throw(new ApplicationException(Ice.Lib.Framework.EpiString.GetString("invalidSender")));
				}

				//marking as connected
				isConnected = true;
			}
			catch(Exception)
			{
				//returning false
				rtnValue = false;

				//propagating ex
				throw;
			}

			return rtnValue;
		}

		/// <summary>
		/// Executes the GetNewParameters on the procedure bo.
		/// </summary>
		public bool GetNewParameters()
		{
			bool rtnValue = true;

			try
			{
				// Clearing first makes the returned defaults replace earlier rows instead of
				// adding to them. The merge ignores columns that procData's schema lacks.
				procData.Clear();

				//make our call to the BO
				var returnObj = procBO.GetNewParameters();

				//merge in dataset
				procData.Merge(returnObj, false, System.Data.MissingSchemaAction.Ignore);
			}
			catch (Exception)
			{
				rtnValue = false;
				throw;
			}

			return rtnValue;
		}

		/// <summary>
		/// Executes the GetParamsFromAgent on the procedure bo.
		/// </summary>
		public bool GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
		{
			bool rtnValue = true;

			try
			{
				//make our call to the BO
				var returnObj = procBO.GetParamsFromAgent(agentID, agentSchedNum, agentTaskNum);

				if(returnObj.CopyBudgetProcParam.Count > 0)
				{
				procData.Clear();

				//merge in dataset
				procData.Merge(returnObj,  false, System.Data.MissingSchemaAction.Ignore);
				}
			}
			catch(Exception)
			{
				rtnValue = false;
				throw;
			}

			return rtnValue;
		}

		/// <summary>
		/// Executes the GetTokenList on the procedure bo.
		/// </summary>
		public string GetTokenList(string tokenDataType)
		{
			string rtnStr = "";

			try
			{
				//make our call to the BO
				rtnStr = procBO.GetTokenList(tokenDataType);
			}
			catch (Exception)
			{
				throw;
			}

			return rtnStr;
		}

		/// <summary>
		/// Executes the RunDirect on the procedure bo.
		/// </summary>
		public bool RunDirect()
		{
			bool rtnValue = true;

			try
			{
				procBO.RunDirect(procData);
			}
			catch (Exception)
			{
				rtnValue = false;
				throw;
			}

			return rtnValue;
		}

		/// <summary>
		/// Executes the SubmitToAgent on the procedure bo.
		/// </summary>
		public bool SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
		{
			bool rtnValue = true;

			try
			{
				// This program name string is the same one SaveProcessTask passes.
				procBO.SubmitToAgent(procData,  agentID, agentSchedNum, agentTaskNum, "Erp.UIProc.CopyBudgetProc");
			}
			catch (Exception)
			{
				rtnValue = false;
				throw;
			}

			return rtnValue;
		}

		/// <summary>
		/// Executes the SaveProcessTask on the procedure bo.
		/// </summary>
		public bool SaveProcessTask()
		{
			bool rtnValue = true;

			try
			{
				//make our call to the BO
				procBO.SaveProcessTask("Erp.UIProc.CopyBudgetProc", procData);
			}
			catch (Exception)
			{
				rtnValue = false;
				throw;
			}

			return rtnValue;
		}

		public bool GetParamTaskDef()
		{
			bool rtnValue = true;

			try
			{
				procBO.GetParamTaskDef(procData);
			}
			catch (Exception)
			{
				rtnValue = false;
				throw;
			}

			return rtnValue;
		}
	}
}
