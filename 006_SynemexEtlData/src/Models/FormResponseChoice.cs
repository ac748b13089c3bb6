/*
 * Pairs an item reference with a chosen choice reference; the completion date becomes
 * ModelBase.CreatedOn.
 */
using System;

namespace Synemex.Etl.Data.Models;

public class FormResponseChoice : ModelBase
{
	public FormResponseChoice(string id, DateTime dateCompleted) : base(id, dateCompleted)
	{
	}


	public string? ItemReference { get; set; }
	public string? ChoiceReference { get; set; }
}
