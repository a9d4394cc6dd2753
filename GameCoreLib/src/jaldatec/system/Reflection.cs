/*
 * Declares Reflection as a non-generic name for Reflection<System.Object>, adding no members.
 */
namespace jaldatec.system {
  using System;

  public class Reflection : Reflection<System.Object> {
  }
}
