// ActivityState is the name HKMenuWindow gives the state enum of an activity record
// (HKActivityBaseData.m_ActivityState, typed HKActivityState, which HKDuoBaoManager and others
// test against). Both names must denote the one enum for both callers to compile, so this file
// makes ActivityState a project-wide alias of HKActivityState.
global using ActivityState = HKActivityState;
