/*
 * Records a form's size and the bounds of its direct child controls once, then rescales those
 * children in proportion when the form size changes. controllInitializeSize must run first. It
 * stores the form at index 0 of oldCtrl and each child after it in Controls order, and
 * controlAutoSize reads the entries back in that same order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dap
{	
	class AutoSizeFormClass
	{
		public struct controlRect
		{
			public int Left;
			public int Top;
			public int Width;
			public int Height;
		}
		public List<controlRect> oldCtrl;
		public void controllInitializeSize(Form mForm)
		{
			oldCtrl = new List<controlRect>();
			//首先把窗体大小存起来
			controlRect cR;

			cR.Left = mForm.Left;
			cR.Top = mForm.Top;
			cR.Width = mForm.Width;
			cR.Height = mForm.Height;

			oldCtrl.Add(cR);
			foreach (Control ctrl in mForm.Controls)
			{
				//然后将控件大小存起来,这里是将窗体上所有的控件
				//包括直接存在窗体上的控件，比如不属于Pannel或Group控件内的控件
				cR.Left = ctrl.Left;
				cR.Top = ctrl.Top;
				cR.Width = ctrl.Width;
				cR.Height = ctrl.Height;
				oldCtrl.Add(cR);
			}
			
		}
		public void controlAutoSize(Form mForm)
		{
			if (oldCtrl == null) return;//初始大小尚未存起来（窗体自动缩放发生在 Load 之前）
			//计算比例
			float wScale = (float)mForm.Width / (float)oldCtrl[0].Width;
			float hScale = (float)mForm.Height / (float)oldCtrl[0].Height;

			int ctrLeft0, ctrTop0, ctrWidth0, ctrHeight0;
			int ctrNo = 1;//由于第一个是窗体大小，所以控件从第二个开始
			foreach (Control ctrl in mForm.Controls)
			{
				ctrLeft0 = oldCtrl[ctrNo].Left;
				ctrTop0 = oldCtrl[ctrNo].Top;
				ctrWidth0 = oldCtrl[ctrNo].Width;
				ctrHeight0 = oldCtrl[ctrNo].Height;
				//这里是从第2个控件开始
				ctrl.Left = (int)(ctrLeft0 * wScale);
				ctrl.Top = (int)(ctrTop0 * hScale);
				ctrl.Width = (int)(ctrWidth0 * wScale);
				ctrl.Height = (int)(ctrHeight0 * hScale);
				ctrNo = ctrNo + 1;
			}

		}
	}
}
