/*
 * Declares no members, and TestPart uses it only as the element type of its TestFeedbacks list.
 */
using System;


namespace SYNEMEX.Qtiv2p1
{
	[Serializable]
	public class TestFeedback
	{
	}
}
