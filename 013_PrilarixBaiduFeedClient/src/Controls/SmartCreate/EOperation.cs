/*
 * Edit operations Add, Edit, Copy and Delete, numbered 0–3, so Add is the default.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate;

public enum EOperation
{
	Add,
	Edit,
	Copy,
	Delete
}
