/*
 * Declares four COM-visible table-type codes, numbered 0 to 3, under a fixed GUID.
 */
namespace WelleLia {
  using System;
  using System.Runtime.InteropServices;
  
  [Guid("E88C0114-8E0C-41ED-958C-8583EE41D216")]
  public enum TableTypeEnum {
    
    CONST_Mandatory = 0,
    
    CONST_MandatoryOneToOne = 1,
    
    CONST_ConditionalOneToOne = 2,
    
    CONST_Group = 3,
  }
}
