/*
 * Kinds of data picker, numbered explicitly from 0 to 2.
 */
namespace Synemex.Forms.Domain.Models;
public enum DataType { 
    GroupPicker = 0,
    PlacementPicker = 1,
    GradePicker=2
 }
