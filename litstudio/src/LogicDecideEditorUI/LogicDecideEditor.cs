/*
 * Edits a logic-decision step through a form. SetActivity copies a LogicDecideActivity's two
 * operand variable names, condition type, reverse flag and name into the controls, and
 * SaveLogicActivity writes them back into the same object. Every radio button in Panel1 is wired
 * to LogicType_CheckedChanged, which sets the mode of the two variable selectors and hides the
 * second selector for four of the condition types. SetActivity must run before a save, because the
 * save writes into the activity that SetActivity stored.
 */
using System;
using System.Windows.Forms;

using litcore;

namespace LogicDecideEditorUI
{
	internal partial class LogicDecideEditor:litsdk.IActivityView
	{
		/// <summary>
		/// The step being edited; SetActivity sets it and SaveLogicActivity writes back into it in
		/// place.
		/// </summary>
		private litcore.activity.LogicDecideActivity activity;

		public override void SetActivity(litsdk.Activity step)
		{
			// The as-cast yields null for any step that is not a LogicDecideActivity, and the
			// reads below would then throw, so step must be that type.
			this.activity=step  as  litcore.activity.LogicDecideActivity;
			 {
				svnValueA.VarName=this.activity.ASetting;
				svnValueB.VarName=this.activity.BSetting;
				// All radio buttons sit in Panel1, so checking one here unchecks the others. Each
				// change also raises LogicType_CheckedChanged, which sets the selector modes for
				// the loaded type. A type with no case leaves the buttons as they were.
				switch (this.activity.LogicType)
				{
					case litcore.type.LogicType.StringIsNullOrEmpty:
						rbStringIsNullOrEmpty.Checked=true;
						break;
					case litcore.type.LogicType.StringIsNullOrWhiteSpace:
						rbStringIsNullOrWhiteSpace.Checked=true;
						break;
					case litcore.type.LogicType.StringStartWith:
						rbStringStartWith.Checked=true;
						break;
					case litcore.type.LogicType.StringEqual:
						rbStringEqual.Checked=true;
						break;
					case litcore.type.LogicType.EqIntNumber:
						rbEqIntNumber.Checked=true;
						break;
					case litcore.type.LogicType.EqDoubleNumber:
						rbEqDoubleNumber.Checked=true;
						break;
					case litcore.type.LogicType.LessIntNumber:
						rbLessIntNumber.Checked=true;
						break;
					case litcore.type.LogicType.MoreEqualIntNumber:
						rbLessIntNumber.Checked=true;
						break;
					case litcore.type.LogicType.LessDoubleNumber:
						rbLessDoubleNumber.Checked=true;
						break;
					case litcore.type.LogicType.ZeroValue:
						rbZeroValue.Checked=true;
						break;
					case litcore.type.LogicType.StringContain:
						rbStringContain.Checked=true;
						break;
					case litcore.type.LogicType.StringMatch:
						rbStringMatch.Checked=true;
						break;
					case litcore.type.LogicType.NumberInRange:
						rbNumberInRange.Checked=true;
						break;
					case litcore.type.LogicType.NumberNotInRange:
						rbNumberInRange.Checked=true;
						break;
					case litcore.type.LogicType.MoreIntNumber:
						rbMoreIntNumber.Checked=true;
						break;
					case litcore.type.LogicType.DateInRange:
						rbDateInRange.Checked=true;
						break;
					case litcore.type.LogicType.StringLengthInRange:
						rbStringLengthInRange.Checked=true;
						break;
					default:
						break;
				}
				// MoreEqualIntNumber and NumberNotInRange have no button of their own: they show as
				// their opposite with Reverse flipped, which saves the same condition.
				cbReverse.Checked=this.activity.Reverse!=(this.activity.LogicType==litcore.type.LogicType.MoreEqualIntNumber||this.activity.LogicType==litcore.type.LogicType.NumberNotInRange);
				tbActivityName.Text=this.activity.Name;
			};
		}
		
		/// <summary>
		/// Both selectors start in the mode the handler gives StringIsNullOrEmpty and EqIntNumber;
		/// no button is checked until SetActivity runs.
		/// </summary>
		public LogicDecideEditor()
		{
			this.InitializeComponent();
			 this.svnValueA.ShowVarName(true,false,false,false);
			 svnValueB.ShowVarName(true,false,false,false);
			 // SaveLogicActivity is reached only through this delegate; nothing in this class
			 // calls it directly.
			 this.SaveActivity=new Action(this.SaveLogicActivity);
			// Scans only direct children of Panel1, which holds every radio button the designer
			// creates, so all of them share one handler.
			foreach (System.Windows.Forms.Control c in scActivityUI.Panel1.Controls)
			{
				System.Windows.Forms.RadioButton rb=c as System.Windows.Forms.RadioButton;
				if (rb!=null)
				{
					rb.CheckedChanged+=new EventHandler(this.LogicType_CheckedChanged);
				}
			}
		}

		/// <summary>
		/// Each call recomputes from the state of all buttons, so it does not matter which button
		/// raised it. The blocks run in order. Example: with rbZeroValue checked, A gets
		/// (false,false,false,true) and B gets (false,false,true,false). B stays visible because
		/// the block that hides it takes its else branch.
		/// </summary>
		void LogicType_CheckedChanged(object sender, EventArgs e)
		{
			if (rbStringIsNullOrEmpty.Checked || rbEqIntNumber.Checked)
			{
				svnValueA.ShowVarName(true,false,false,false);
				svnValueB.ShowVarName(true,false,false,false);
			}
			else if(rbLessIntNumber.Checked)
			{
				svnValueA.ShowVarName(false,true,false,false);
				svnValueB.ShowVarName(true,false,false,false);
			}
			else if(rbStringIsNullOrWhiteSpace.Checked || rbStringStartWith.Checked)
			{
				svnValueA.ShowVarName(false,false,true,false);
				svnValueB.ShowVarName(false,false,true,false);
			}
			if (rbStringEqual.Checked)
			{
				svnValueA.ShowVarName(false,false,false,true);
				svnValueB.ShowVarName(false,false,false,true);
			}
			if (rbZeroValue.Checked)
			{
				svnValueA.ShowVarName(false,false,false,true);
				svnValueB.ShowVarName(false,false,true,false);
			}
			// The second selector and its label are hidden for these four types and shown for
			// every other type, including when no button is checked; only the first selector gets
			// a mode per type.
			if (rbStringMatch.Checked || rbStringContain.Checked || rbEqDoubleNumber.Checked || rbLessDoubleNumber.Checked)
			{
				if (rbStringMatch.Checked)
				{
					svnValueA.ShowVarName(true,false,false,false);
				}
				else if(rbEqDoubleNumber.Checked)
				{
					svnValueA.ShowVarName(false,false,false,true);
				}
				else if(rbLessDoubleNumber.Checked)
				{
					svnValueA.ShowVarName(false,true,false,false);
				}
				else if(rbStringContain.Checked)
				{
					svnValueA.ShowVarName(false,false,true,false);
				}
				lblValueB.Visible=false;
				svnValueB.Visible=false;
			}
			else
			{
				lblValueB.Visible=true;
				svnValueB.Visible=true;
			}
			// These four types get their modes only here. B stays visible for them because the
			// block above took its else branch.
			if (rbMoreIntNumber.Checked)
			{
				svnValueA.ShowVarName(true,false,false,false);
				svnValueB.ShowVarName(false,true,false,false);
			}
			else if(rbDateInRange.Checked || rbNumberInRange.Checked || rbStringLengthInRange.Checked)
			{
				svnValueA.ShowVarName(false,true,false,false);
				svnValueB.ShowVarName(false,false,true,false);
			}
		}

		/// <summary>
		/// The first checked button in this chain decides LogicType; if none is checked, the loaded
		/// LogicType is kept.
		/// </summary>
		void SaveLogicActivity()
		{
			if (rbStringIsNullOrEmpty.Checked)
			{
				activity.LogicType=litcore.type.LogicType.StringIsNullOrEmpty;
			}
			else if(rbStringIsNullOrWhiteSpace.Checked)
			{
				activity.LogicType=litcore.type.LogicType.StringIsNullOrWhiteSpace;
			}
			else if(rbStringStartWith.Checked)
			{
				activity.LogicType=litcore.type.LogicType.StringStartWith;
			}
			else if(rbStringEqual.Checked)
			{
				activity.LogicType=litcore.type.LogicType.StringEqual;
			}
			else if(rbEqIntNumber.Checked)
			{
				activity.LogicType=litcore.type.LogicType.EqIntNumber;
			}
			else if(rbEqDoubleNumber.Checked)
			{
				activity.LogicType=litcore.type.LogicType.EqDoubleNumber;
			}
			else if(rbLessIntNumber.Checked)
			{
				activity.LogicType=litcore.type.LogicType.LessIntNumber;
			}
			else if(rbLessDoubleNumber.Checked)
			{
				activity.LogicType=litcore.type.LogicType.LessDoubleNumber;
			}
			else if(rbZeroValue.Checked)
			{
				activity.LogicType=litcore.type.LogicType.ZeroValue;
			}
			else if(rbStringContain.Checked)
			{
				activity.LogicType=litcore.type.LogicType.StringContain;
			}
			else if(rbStringMatch.Checked)
			{
				activity.LogicType=litcore.type.LogicType.StringMatch;
			}
			else if(rbNumberInRange.Checked)
			{
				activity.LogicType=litcore.type.LogicType.NumberInRange;
			}
			else if(rbDateInRange.Checked)
			{
				activity.LogicType=litcore.type.LogicType.DateInRange;
			}
			else if(rbMoreIntNumber.Checked)
			{
				activity.LogicType=litcore.type.LogicType.MoreIntNumber;
			}
			else if(rbStringLengthInRange.Checked)
			{
				activity.LogicType=litcore.type.LogicType.StringLengthInRange;
			}
			activity.Name=tbActivityName.Text;
			// With a loaded MoreEqualIntNumber and Reverse false, SetActivity showed
			// rbLessIntNumber with the box ticked, so this saves LessIntNumber with Reverse true.
			activity.Reverse=cbReverse.Checked;
			activity.ASetting=svnValueA.VarName;
			activity.BSetting=svnValueB.VarName;
		}
	}
}
