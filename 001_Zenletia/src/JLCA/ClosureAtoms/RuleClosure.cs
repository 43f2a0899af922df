/*
 * Implements the rule bodies of a closure atom for the Kablok evaluator. apply picks one of four
 * bodies by closureid, matches the argument list into a frame of bindings, and evaluates that body
 * in the captured environment extended by the frame. Closure 2 binds ErrCode and Params, resolves
 * ErrCode into ErrCodeExt through ResolveHead, normalizes Params, and then walks a chain of
 * SegmentIncludes tests in ifmethod; the labels in that chain lead to TempBlock, MakeTodo, a
 * logged MakeTodo, a logged TempBlock, or FALSE. Closure 3 passes ErrCode and Params straight to
 * DoPrintWarning. Closure 0 maps a fresh closure 1 over a single list with MapSegment, and closure
 * 1 sends each item to GetStringRes or ApplyEwiParamPatch depending on an IsString test.
 * Environment variables such as ErrCodeExt, Params, S and X carry state between these steps.
 */
using System;

namespace Zenletia.JLCA.ClosureAtoms
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid at construction. Bindings made by a
	/// matcher reach a body through the adjoined environment the body receives as its env
	/// parameter; lookups are not made in the bare captured env.
	/// </summary>
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Continuation target for the ifinternalfunction objects built in this class. Each label
		/// is one branch of a test, and each test names the next two labels. EvaluateQuery starts
		/// the chain at 76 or 75, and from there 75 leads to 74 or 73, 73 to 72 or 71, 71 to 70 or
		/// 69, and 69 to 68 or 67. FlatMapSingle uses 66 or 65. The env passed here is the one the
		/// ifinternalfunction was built with, so it already holds ErrCodeExt, Params or X.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null for a label not handled below; every handled case returns directly from
			// inside the switch.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnExp = null;
			switch (label)
			{
				// Second test of the EvaluateQuery chain. SegmentIncludes receives a two-element
				// list: ErrCodeExt, and the result of Segment applied to the looked-up values of
				// the listed variables. The chain continues at 74 or 73 depending on the outcome.
				case 75: 
					returnExp = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.ErrCodeExt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.DeclChanged).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogInitExpMoved).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogCatchClauseSameExcep).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.EventAttNotValid).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogBreakStatWithLabelNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogClassMapsToInterface).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogLabelMoved).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogContStatWithLabelNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogInnerClassNotProvided).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogInnerClassThisNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LocalClassDeclNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.FinalVarCopiedAsMemberField).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.NestedInterfacesNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.SynchMethNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogFieldsInInterfaces).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.FinalizeMethodCodeRemoved).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ThreadNameSetOnce).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.SynchronizedKeywordRemoved).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogNotEquivFont).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogBitarraySize).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.FieldsMappedToEnums).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DifferentExceptionsThrown).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogNewCodeGenerated).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.CommentedJavaCallableWrapper).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.FieldConvertedToStatic).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ChangedModifierForNonVirtualMethod).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ServletWrongVariablesManipulation).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.JavadocsMerged).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.SharedFieldsRedeclared).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.AccessModifiersChanged).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.MethodNotConvertedToProperty).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.UntranslatedStatement).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ParameterPassedToDatanavigatorConstructor).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.GetSourceConversion).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.BinaryFileLoadDifferent).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.AttributeBufferTwoValues).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.RequestScopeChangedToSession).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.InterfaceExposesPublicMembers).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ScriptVariablesOutOfScope).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.JspTldFileNotParsed).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.UserControlIdChanged).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))))))))))))))))))))))))))))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(74, 73, this, env, globals));
					return returnExp;
				// Branch of EvaluateQuery's first test. It calls TempBlock with an empty argument
				// list and runs no AddLogInstruction step.
				case 76: 
					returnExp = env.lookupVariable(MigrationSymbols.TempBlock).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return returnExp;
				// Third test. Its variable list ends in the list returned by BuildVariableList
				// rather than in nil, so those values become part of the same Segment. The chain
				// continues at 72 or 71.
				case 73: 
					returnExp = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.ErrCodeExt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.LogMemberNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogInvalidStat).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ClassCallSuperclass).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DifferentTypeField).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogParameterNotCompatible).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.InternalMember).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogAbsClassInheritMeth).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogCursorConvInt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.InvalidReturnInFinally).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.WrongStatementNotConverted).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.MethodWithSameParameterTypes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ClassHierarchyDifferences).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DelegateInstantiatedWithString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.OverloadedMethodsWithPrimitiveWrapper).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.MethodReturnsDifferentType).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.NarrowConv).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ParamCountChanged).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ParamCountChangedSecond).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ParamsThrowException).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ExtraLogicIntoComponentHidden).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ExtraLogicIntoComponentShown).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ExpressionUsedMoreThanOnce).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ServletInitRuntimeBehaviorNotEqual).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.MemberExecutedEveryAspLoading).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.InterfaceConvertedToSingleClass).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.UniqueServerSideTagsRepeated).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DynamicFileInclusionNotAllowed).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LoginSetConnString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DyncolsSpecialMap).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogReqCallForInvocation).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.SetfilterParamChange).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ComCustMarsh).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.CheckboxDontProvideMutualEx).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DatabaseMetadataEquivalentHandles).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.NoThrowMalformedUrlException).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogGetOrSetConvertedNameCollision).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DiffReturnVal).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DbNullValue).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ConnectStrChange).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ConnectStrChangeSecond).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ConnLoginParam).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DependOnParam).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogMethDiffBehave).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogClassInheritNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ChackResFiles).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.NullValDef).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ConfSettFormat).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ParameterDefChanged).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ClassMembAccess).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ClassElementNotMap).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, BuildVariableList(env, globals))))))))))))))))))))))))))))))))))))))))))))))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(72, 71, this, env, globals));
					return returnExp;
				// Builds the argument list as ErrCodeExt followed by the elements of the Params
				// segment. appendFunc splices those elements in rather than nesting the segment.
				// It returns MakeTodo's result and, unlike label 72, runs no log step first.
				case 74: 
					returnExp = env.lookupVariable(MigrationSymbols.MakeTodo).apply(env.lookupVariable(MigrationSymbols.ErrCodeExt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return returnExp;
				// Fourth test, with its own variable list. The chain continues at 70 or 69.
				case 71: 
					returnExp = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.ErrCodeExt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.LogDatagridMembers).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.AnonymousDeclNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.MigratedProjectRequiresCompilation).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.OledbPackageCanBeReplaced).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.LogUnsafeCodeSwitch).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.PathsDependOnWorkingDirs).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.MappedStructContainsNull).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.FocusEventDifferent).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.RequestOleDbManagerConnection).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.BidirectionalLanguagesOutput).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.TypeCastingBetweenPrimitiveTypes).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.InputProjectCorrupt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ModePropertyMustBeOn).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(70, 69, this, env, globals));
					return returnExp;
				// Logged variant of label 74. It runs the AddLogInstruction step before producing
				// the same MakeTodo result.
				case 72: 
					returnExp = RunExecutionStep(env, globals);
					return returnExp;
				// Tests the constant Globals.TRUE rather than a computed value, so the same one of
				// 68 or 67 follows every time. It is reached only through the second label of test
				// 71.
				case 69: 
					returnExp = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(68, 67, this, env, globals));
					return returnExp;
				// Logged variant of the TempBlock branch. It runs the same AddLogInstruction step
				// as label 72 and then calls TempBlock.
				case 70: 
					returnExp = RunExecutionStepEmpty(env, globals);
					return returnExp;
				// Returns Globals.FALSE itself, not an empty stream, so callers see one FALSE
				// solution.
				case 67: 
					returnExp = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					return returnExp;
				// Same call as label 76; it also runs no log step.
				case 68: 
					returnExp = env.lookupVariable(MigrationSymbols.TempBlock).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return returnExp;
				// One branch of FlatMapSingle's IsString test. It passes the bound item X, alone
				// in a one-element list, to GetStringRes.
				case 65: 
					returnExp = env.lookupVariable(MigrationSymbols.GetStringRes).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return returnExp;
				// Other branch of FlatMapSingle's test. It passes X alone to ApplyEwiParamPatch.
				case 66: 
					returnExp = env.lookupVariable(MigrationSymbols.ApplyEwiParamPatch).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
					return returnExp;
			}
			// Reached only for a label outside the cases above, and returns null.
			return returnExp;
		}
		
		/// <summary>
		/// Matcher for closure 3. It succeeds for any non-empty argument list, binding the first
		/// element to ErrCode and the remainder to Params. For args (E p q), the frame holds
		/// ErrCode = E and Params = segment (p q). For () it returns theEmptyStream, which apply
		/// treats as no match. On success, the frame itself is returned as the single solution.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A one-element list such as (E) still matches; Params then becomes a segment over
			// nil, with no elements.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The head element is bound exactly as received; it is neither evaluated nor
				// checked.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ErrCode, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Hands on the tail left after the head; for (E) that tail is nil.
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Params to a SegmentAtom spanning exp up to nil, so the whole tail after the head
		/// becomes Params. It returns the extended frame as the match result.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Body of closure 3. It calls DoPrintWarning once, with ErrCode followed by the spliced
		/// elements of Params. With ErrCode = E and Params = segment (p q), the call receives (E p
		/// q), which is the original argument list rebuilt.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendRestToHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.DoPrintWarning).apply(env.lookupVariable(MigrationSymbols.ErrCode).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 2, with the same shape as BindHeadAndRest. Non-empty args bind
		/// ErrCode to the first element and Params to the rest; empty args give theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// As in BindHeadAndRest, the head is bound unevaluated.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ErrCode, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Passes the tail after the head, which is nil for a one-element list.
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the remaining list in a SegmentAtom bound to Params. EvaluateQuery later replaces
		/// that binding with the normalized form.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Body of closure 2. It first defines ErrCodeExt as ResolveHead's result and forces it, so
		/// the value exists before any SegmentIncludes test or ifmethod branch looks it up. Next it
		/// normalizes Params, and only then starts the ifmethod chain. Moving the define below the
		/// chain would make the chain look up ErrCodeExt before it is defined. Moving the
		/// normalization later would let MakeTodo and LogEwiParams see the raw segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.ErrCodeExt, ResolveHead(env, globals))).forceAllSolutions();
			// NormalizeEwiParams receives Params as its one argument, consed rather than spliced.
			// Its result overwrites the Params binding through setVariable, and forceAllSolutions
			// makes that assignment happen now rather than when a stream is later consumed.
			env.setVariable(MigrationSymbols.Params, env.lookupVariable(MigrationSymbols.NormalizeEwiParams).apply(env.lookupVariable(MigrationSymbols.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			// First test of the chain, over LogOptimizedFuture and ErrMapToNonVirtual; it
			// continues at 76 or 75. The closure's result is whatever stream the selected ifmethod
			// branch returns.
			return env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.ErrCodeExt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.LogOptimizedFuture).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ErrMapToNonVirtual).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(76, 75, this, env, globals));
		}
		
		/// <summary>
		/// Supplies the tail of label 73's variable list: the looked-up values consed into a list
		/// ending in nil. Label 73 attaches this list after ClassElementNotMap. It is rebuilt on
		/// every call, so it reflects env's current bindings.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildVariableList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.LogApplicationRunCallAfterWindowShow).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.EventMethodNeedOverride).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.MethodDeclNotSup).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.CanNotConvertDeclAndConstruction).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.NotInheritableClass).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ClassInaccessibleConstructor).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.DifferentRegistryAccess).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ClassCannotDeriveOfDelegate).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.FileAccessModified).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.InterfaceWithFuncionalityOfAnother).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.AppletGetParameterInvocationNotSupported).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.AppletGetParameterRenamed).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.HexadecimalLiteralDifferent).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.UnsignedLongDetected).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.MethodHasToBeModified).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.SessionParamsDifferentOrder).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ChangeTypeOfReceivingInstance).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.QueueAccessDifferent).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ReferencesNeedsModifications).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.TypesExtendingComObjectsShouldOverride).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ResetMethodMustBeImplemented).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.WrongInvokationToParent).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.ErrMapToNonVirtual).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.FileNotMigrated).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))))))))))))))))));
		}
		
		/// <summary>
		/// Branch for label 72. It applies LogEwiParams to ErrCodeExt plus the spliced Params, then
		/// passes that result as a single argument to the function MUtils.theexecuting returns for
		/// the AddLogInstruction compound and the StatementsControl value.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExecutionStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions runs this AddLogInstruction step to completion and discards its
			// result. Without it, the step could stay unevaluated, because only the MakeTodo
			// stream is returned.
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.AddLogInstruction, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(MigrationSymbols.StatementsControl)).apply(env.lookupVariable(MigrationSymbols.LogEwiParams).apply(env.lookupVariable(MigrationSymbols.ErrCodeExt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Same MakeTodo call and arguments as label 74, so the two branches differ only by the
			// step above.
			return env.lookupVariable(MigrationSymbols.MakeTodo).apply(env.lookupVariable(MigrationSymbols.ErrCodeExt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Branch for label 70. It runs the same forced AddLogInstruction step as RunExecutionStep,
		/// then calls TempBlock with no arguments instead of MakeTodo.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExecutionStepEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.AddLogInstruction, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(MigrationSymbols.StatementsControl)).apply(env.lookupVariable(MigrationSymbols.LogEwiParams).apply(env.lookupVariable(MigrationSymbols.ErrCodeExt).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Same TempBlock call as labels 76 and 68.
			return env.lookupVariable(MigrationSymbols.TempBlock).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Computes the value stored in ErrCodeExt. If the head of ErrCode is a compound headed by
		/// Epair, that compound is rebuilt through Epair from its arguments by FinishEmpty.
		/// Otherwise ResolveTail retries after EwiNameFix. Example: when ErrCode's head is (Epair a
		/// b), S is bound to segment (a b) and the result is Epair applied to (a b).
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes only the first solution of ErrCode's value; any later solutions are
			// not examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.ErrCode).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tsols = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// theEmptyStream from MatchHead means the head is not an Epair form. A match returns a
			// frame binding S.
			if ((tsols = MatchHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The matched frame is adjoined so that FinishEmpty can look up S.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tsols.getHead());
				return FinishEmpty(env, globals);
			}
			else
				if ((tsols = KeepFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// KeepFrame adds no bindings, so ResolveTail runs in env extended only by an
					// empty frame.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tsols.getHead());
					return ResolveTail(env, globals);
				}
			// Reached only when both matchers yield theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Second attempt at resolution. It applies EwiNameFix to ErrCode and takes the first
		/// solution. If that result is headed by Epair, it is rebuilt through Epair by
		/// FinishWithTail. Any other result leads to FinishWithHead, which returns the original
		/// ErrCode, not the EwiNameFix output.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// EwiNameFix receives ErrCode as its only argument, consed rather than spliced.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(MigrationSymbols.EwiNameFix).apply(env.lookupVariable(MigrationSymbols.ErrCode).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tsols = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same Epair functor check as in ResolveHead, applied to the EwiNameFix result.
			if ((tsols = MatchHeadFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tsols.getHead());
				return FinishWithTail(env, globals);
			}
			else
				if ((tsols = PassFrameThrough(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// PassFrameThrough binds nothing, so FinishWithHead sees no S binding from
					// this step.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tsols.getHead());
					return FinishWithHead(env, globals);
				}
			// Reached only when both matchers yield theEmptyStream.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Fallback used when neither ErrCode nor its EwiNameFix form is headed by Epair.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishWithHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Writes NoEpairMessage and then ErrCode through WriteDebug. Each write is forced
			// immediately so its output happens before the return.
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.NoEpairMessage).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(env.lookupVariable(MigrationSymbols.ErrCode).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Returns ErrCode's value itself, so ErrCodeExt ends up equal to ErrCode on this path.
			return env.lookupVariable(MigrationSymbols.ErrCode);
		}
		
		/// <summary>
		/// Fallback matcher that accepts any expression and returns the given frame without adding
		/// bindings. ResolveTail uses it as its else branch.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrameThrough(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Used when the EwiNameFix result is headed by Epair. It writes FoundEpairMessage through
		/// WriteDebug, then the rebuilt Epair value, and then rebuilds that value again for the
		/// return.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishWithTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.FoundEpairMessage).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// This Epair application only feeds WriteDebug. The return below applies Epair a
			// second time, so Epair runs twice on this path.
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.SSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// appendFunc splices the S segment, so Epair receives the original arguments one by
			// one. For S = segment (a b), Epair is applied to (a b).
			return env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.SSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Returns theEmptyStream unless wfeFunctorCheckExpression finds exp headed by Epair. On
		/// success, the functor is dropped and the argument list goes to the segment binder.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr is
			// the part after the functor.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.Epair)) != null)
				return MatchTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the whole argument list after Epair as one segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTailSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S to a SegmentAtom over every argument after Epair. FinishWithTail splices S back
		/// into Epair's argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Fallback matcher for ResolveHead. It returns the given frame, PairFrame.nil there, with
		/// nothing added.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Same steps as FinishWithTail, reached from ResolveHead when ErrCode itself is headed by
		/// Epair. It writes FoundEpairMessage and the rebuilt value through WriteDebug, then
		/// returns Epair applied again to the S elements.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.FoundEpairMessage).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(MigrationSymbols.WriteDebug).apply(env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.SSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(MigrationSymbols.Epair).apply(env.lookupVariable(MigrationSymbols.SSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Epair functor check on ErrCode's head, using the same logic as MatchHeadFunctor but
		/// leading to MatchTailCompound.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// On a null result the head is not an Epair compound, and theEmptyStream is returned.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) MigrationSymbols.Epair)) != null)
				return MatchTailCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the whole argument list after Epair as one segment.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTailCompound(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S to all arguments after the Epair functor. FinishEmpty splices them back into
		/// Epair.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Matcher for closure 0. It accepts exactly one argument and binds it to Params. (L)
		/// matches with Params = L; both () and (a b) give theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first condition rejects an empty list, and the second rejects any list with more
			// than one element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 0. It builds a new closure 1 over the current env and globals and calls
		/// MapSegment with two arguments: that closure, and Params.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Params is consed in, so MapSegment receives the single matched value as its second
			// argument, not spliced elements. The new closure captures this env, which includes
			// the Params binding.
			return env.lookupVariable(MigrationSymbols.MapSegment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) new Zenletia.JLCA.ClosureAtoms.RuleClosure(1, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(MigrationSymbols.Params).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 1. It accepts exactly one argument and binds it to X; any other
		/// length gives theEmptyStream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 1. It applies IsString to X and flatmaps the result through an
		/// ifinternalfunction that re-enters ifmethod at 66 or 65. X is therefore handed to
		/// ApplyEwiParamPatch or to GetStringRes depending on the test.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.XSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(66, 65, this, env, globals));
		}
		
		/// <summary>
		/// Per-solution continuation for the GenericInternalFunction objects created in apply's
		/// CallXOperator branches. arg's head is a frame from the match stream; it is adjoined to
		/// the closure's env, and the body runs with the Globals that apply stored in state[0].
		/// Label 0 serves closure 2 and label 1 serves closure 3; any other label returns null.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 0: 
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult before use. As a static slot it is shared by
					// all code that assigns it, and here it is read right after being set.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// state[0] holds the Globals because apply builds the state array as new
					// object[]{globals}.
					result = EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 1: 
					// Same adjoin step as label 0, followed by DoPrintWarning through
					// AppendRestToHead.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = AppendRestToHead(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Stores which of the four rule bodies apply runs. env is captured by the base ClosureAtom
		/// and is the environment that matched frames are adjoined to. globals is not kept, because
		/// apply receives its own.
		/// </summary>
		public  RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			// Overwrites the field's initial 0.
			closureid = cid;
		}
		
		/// <summary>
		/// Entry point when the closure is applied. args is the argument list to match. exp is
		/// compared with CallXOperator to choose the per-frame path, and it also decides the result
		/// when the match fails. Each case first runs its matcher; theEmptyStream means args have
		/// the wrong shape, and the check after the switch turns that into a result.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable binds = null;
			// Each closureid from 0 to 3 pairs one matcher with one body.
			switch (closureid)
			{
				// Closure 1 matches a single item and then calls FlatMapSingle. Unlike cases 2 and
				// 3, it runs the body directly whatever exp is.
				case 1: 
				{
					// On a match, the frame is adjoined to the captured env, and the body runs
					// immediately with that environment.
					if ((binds = MatchSingleItem(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ret = FlatMapSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binds.getHead()), globals);
					break;
				}
				// Closure 3 matches head and rest and then calls DoPrintWarning through
				// AppendRestToHead. Under CallXOperator, the match stream is flatmapped through
				// call label 1, so the body runs per frame as the stream is consumed. Otherwise
				// the body runs at once on the head frame.
				case 3: 
				{
					if ((binds = BindHeadAndRest(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != MigrationSymbols.CallXOperator)
							ret = AppendRestToHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binds.getHead()), globals);
						else
							ret = binds.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
					break;
				}
				// Closure 2 uses the same matcher shape with EvaluateQuery as its body; its
				// CallXOperator path uses call label 0.
				case 2: 
				{
					// Both branches reach EvaluateQuery with ErrCode and Params bound, either
					// directly or through call.
					if ((binds = BindHeadAndTail(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != MigrationSymbols.CallXOperator)
							ret = EvaluateQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binds.getHead()), globals);
						else
							ret = binds.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
					break;
				}
				// Closure 0 matches a single list and then calls ExpandHeadRule.
				case 0: 
				{
					// Like case 1, this body ignores exp when the match succeeds.
					if ((binds = MatchSingleSegment(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						ret = ExpandHeadRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binds.getHead()), globals);
					break;
				}
			}
			// Failure handling for rejected args. Under CallXOperator the result is an empty
			// stream with no solutions. If exp is a SymbolAtom, it is returned itself. Any other
			// exp raises UnknownErrorException carrying exp's text, or "Out of the language" when
			// exp is null.
			if (binds == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == MigrationSymbols.CallXOperator)
					ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else 
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						ret = exp;
					else
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			// On success, ret is the body's result or the flatmapped stream; on failure, it is the
			// value chosen above.
			return ret;
		}
		
		/// <summary>
		/// Set from cid in the constructor, and read only by apply's switch to choose the body.
		/// </summary>
		private int closureid = 0;
	}
}
