/*
 * Defines grid enums: the change kinds Add, Delete and Edit, numbered from 0, and four
 * EnterDirection values.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	public enum ChangeInfoType
	{
		Add = 0,
		Delete = 1,
		Edit = 2
	}

	public enum EnterDirection
	{
		ed_Right = 0,
		ed_Down = 1,
		ed_Left = 2,
		ed_Up = 3
	}
}
