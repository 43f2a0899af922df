/*
 * Matches method-declaration s-expressions into environment frames, then builds translated output
 * by calling functions looked up in the environment. A chain of matchers runs ExpandFormArguments
 * → BindPairAndEvaluate → ExpandFirstArgument → ExpandSingleArgument → ExpandTypedArgument →
 * BindTypedArgument over a form shaped like (MethodMarker name returnType (ArgsMarker
 * (VariableMarker var type)) ...). It adds MethodName, ReturnType and VarName bindings and yields
 * KStream.theEmptyStream at the first mismatch. EvaluateQuery2 and EvaluateBody try alternative
 * matchers in a fixed order, adjoin the head frame of the first non-empty result to the
 * environment and continue from there. The frame is threaded by reassigning whatever addBinding
 * returns, and RunQuery must define PType before it reads it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex
{
	using TranslationSymbols = Zenletia.Evaluator.MethodDeclaration.TranslationSymbols;
	using SharedAtoms = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms;
	public partial class RuleClosure3 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Computes PType and then builds the result from it. The first statement applies
		/// SegmentFirst to a one-element list holding the value of Params, then applies
		/// GetTypeSymbol to that result, and stores it under PType with defineVariable.
		/// forceAllSolutions runs the whole stream now, so the definition is in place before the
		/// return expression looks PType up; if that call were dropped or moved, the lookup below
		/// could miss the binding.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			((Sexp)(env.defineVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.PType, env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.GetTypeSymbol).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.SegmentFirst).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Params).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
			// Argument lists are built with cross: x.cross(consFunc, nil) gives (x), and
			// a.cross(consFunc, b.cross(consFunc, nil)) gives (a b); apply then calls the
			// looked-up function with that list. Traced inside out: NameSymbol and Params go to
			// GetMethodHandle, whose result goes to GetCompleteNameSt, giving Epair's first
			// argument. theexecuting over the form (GetHandle) and the PType value is applied with
			// no arguments, and GetCompleteNameSt and then Arrow give Epair's second argument. The
			// Epair result and Result's value become MarkedMethodMarker's two arguments.
			return env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.MarkedMethodMarker).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Epair).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.GetCompleteNameSt).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.GetMethodHandle).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.NameSymbol).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Params).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Arrow).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.GetCompleteNameSt).apply(global::Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.GetHandle)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.PType)).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Result).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
		}
		/// <summary>
		/// Entry of the declaration matcher. It checks exp against the MethodMarker functor, and on
		/// success hands the tail of the checked expression to BindPairAndEvaluate with the
		/// caller's frame unchanged.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFormArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// A null result from wfeFunctorCheckExpression means no match, which gives the empty
			// stream. Otherwise exp is overwritten with the checked expression, which is then cast
			// to Compound so its cdr can be taken.
			if ((!object.ReferenceEquals((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.MethodMarker)))), null)))
				return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindPairAndEvaluate(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals)));
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads the list by position. Given (m int (args ...) x y), it binds MethodName to m and
		/// ReturnType to int, matches (args ...) with ExpandFirstArgument, and keeps (x y) for the
		/// continuation. Any list shorter than three elements yields the empty stream, and the
		/// bindings made so far are dropped with it.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairAndEvaluate(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// An empty list here means the name is missing.
			if ((!object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding returns the extended frame. It is reassigned to cframe so that the
				// next binding and the later matchers see it. The element is cast to Flowable
				// because Binding takes its value in that form.
				cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.MethodName, (Flowable)exp.car))));
				exp = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
			}
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The second element is required, so a one-element list such as (m) fails here.
			if ((!object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.ReturnType, (Flowable)exp.car))));
				exp = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
			}
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The third element is required too. Anything after it is not checked here and is
			// passed on unmatched.
			if ((!object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Yields the frames in which the third element matched the ArgsMarker form, each
				// already holding MethodName and ReturnType. It is empty when the shape or the
				// argument type does not match.
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstArgumentFrames = ExpandFirstArgument(exp.car, cframe, env, globals);
				// The unmatched rest, env and globals are packed here so that the continuation can
				// resume matching them for each frame produced above.
				object[] delayedArguments = new object[] { exp.cdr, env, globals };
				// flatmap runs the continuation on each frame from firstArgumentFrames and joins
				// the streams it returns. The continuation calls back into this object through
				// DelayedCallInterface, with code 44 and the saved arguments. If
				// firstArgumentFrames is empty, so is the result.
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = firstArgumentFrames.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 44, delayedArguments));
				return result;
			}
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Wraps the whole list exp, not only a part of it, by passing it as both list arguments to
		/// AddSegmentBinding3.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(AddSegmentBinding3(exp, exp, cframe, env, globals)));
		}
		/// <summary>
		/// Binds BlockSymbol to a new SegmentAtom built from exp with nil as its second part. The
		/// extended frame itself is returned as the result stream. There is no failing path, so
		/// this step never yields the empty stream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding3(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.BlockSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))));
			return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
		}
		/// <summary>
		/// Second stage of the argument match. The element must pass the functor check against
		/// ArgsMarker; if it does, its tail goes on to ExpandSingleArgument.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// As in ExpandFormArguments, null means no match, and exp is replaced by the checked
			// expression before its cdr is read.
			if ((!object.ReferenceEquals((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.ArgsMarker)))), null)))
				return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ExpandSingleArgument(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals)));
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one element. With (v), v goes on to ExpandTypedArgument; () and (v w)
		/// both give the empty stream. A declaration with zero parameters or with several therefore
		/// does not match this rule.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Both tests are needed. exp must not be nil so that car exists, and its cdr must be
			// nil so that no second element exists.
			if ((!object.ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && object.ReferenceEquals(exp.cdr, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ExpandTypedArgument(exp.car, cframe, env, globals)));
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The single argument must pass the functor check against VariableMarker. Its tail is then
		/// bound as a name and type pair by BindTypedArgument.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTypedArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Null from the check gives the empty stream; otherwise the checked expression's cdr
			// is passed on.
			if ((!object.ReferenceEquals((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.VariableMarker)))), null)))
				return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindTypedArgument(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals)));
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a two-element list (name type). With (x T), it binds VarName to x and then
		/// succeeds only if T passes the type test. Lists of any other length fail before anything
		/// is bound.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Length must be exactly 2. One-element and three-element lists both fall through to
			// the empty stream.
			if ((exp.Length() == 2))
			{
				// The name is bound before the type is tested. If the test fails, the empty stream
				// is returned and this extended frame is discarded along with it.
				cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.VarName, (Flowable)exp.car))));
				exp = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
				// AMHelper.isType checks the second element against AwtEventArg under the current
				// env and globals. Only a passing check returns the frame.
				if ((!global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.AwtEventArg, exp.car, env, globals)))
					return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
				}
			}
			else
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads the head of TheMapFunc's value, then tries two matchers in order, each starting
		/// from the empty PairFrame.nil so that neither sees the other's bindings. The first
		/// non-empty result decides the branch, and only its head frame is used; any later frames
		/// in that stream are ignored.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery2(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// getHead takes only the first solution of TheMapFunc's value; other solutions are not
			// considered.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp mapExpression = env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.TheMapFunc).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			{
				// First alternative, started from an empty frame.
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable nilFrames = EmptyUnlessNil(mapExpression, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
				// Failure is tested by reference against the shared theEmptyStream. Any other
				// stream object counts as a match.
				if ((!object.ReferenceEquals((frames = nilFrames), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					// Adjoining the head frame makes its bindings visible to the lookups that
					// follow. env is reassigned, so the later code reads through the new frame.
					env = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())))));
					// StandardMethodTrans gets five arguments: Arrow applied to the value of
					// Params, TranslatedName, SegmentFlatten of Arrow applied to Modifiers and the
					// constant MethodSymbol, ResultantType, and OverridedModifier. MethodSymbol is
					// passed as the symbol itself rather than looked up.
					return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.StandardMethodTrans).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Arrow).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Params).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.TranslatedName).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.SegmentFlatten).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Arrow).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Modifiers).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.MethodSymbol)).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.ResultantType).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.OverridedModifier).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)));
				}
				else
				{
					// Tried only when the first alternative returned theEmptyStream, again
					// starting from an empty frame.
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable boundFrames = BindExpression3(mapExpression, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
					if ((!object.ReferenceEquals((frames = boundFrames), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
					{
						env = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())))));
						// Continues with the body step under an environment extended by the
						// BindExpression3 frame.
						return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateBody(env, globals)));
					}
				}
			}
			// Reached only when both alternatives return theEmptyStream. The result is
			// Globals.FALSE, not the empty stream.
			return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
		}
		/// <summary>
		/// Computes a mapped expression and runs it through five matchers in fixed order:
		/// ExtendFrameFromOperands, MatchSequenceFunctor, EvaluateOperands2, MatchTrueFunctor and
		/// PassThroughFrame4. The first one to return a stream other than theEmptyStream picks the
		/// continuation, with the environment extended by that stream's head frame, and the
		/// matchers after it are never called. Reordering these tests changes which rule wins when
		/// more than one would match.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Params is combined with appendFunc rather than consFunc, so OldParamsArrow receives
			// the elements of Params as its arguments instead of one list argument. For example,
			// if Params is (a b), OldParamsArrow gets a and b. Its result, wrapped as one
			// argument, goes to MapFunc, and only the head solution is kept.
			global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp mappedExpression = env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.MapFunc).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.OldParamsArrow).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Params).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead();
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			{
				// All the matchers below start from the same emptyFrame, so each sees only its own
				// bindings.
				global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable operandFrames = ExtendFrameFromOperands(mappedExpression, emptyFrame, env, globals);
				if ((!object.ReferenceEquals((frames = operandFrames), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
				{
					env = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())))));
					// Tests EqualPredicate on the value of CompleteMapName and the shared
					// JavaContainerPaintName atom. Each result is passed to an ifinternalfunction
					// built over this object as Ifable, with the codes 1238 and 1237 and the
					// extended env.
					return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.EqualPredicate).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.CompleteMapName).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__nfuipe_efdmbsbujpo_norrerex.SharedAtoms.JavaContainerPaintName)).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.ifinternalfunction(1238, 1237, ((global::Zenletia.Kablok.Runtime.utils.Ifable)(this)), env, globals))));
				}
				else
				{
					// Second choice, tried only when ExtendFrameFromOperands failed. It continues
					// with ExecuteQuery under the extended environment.
					global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable sequenceFrames = MatchSequenceFunctor(mappedExpression, emptyFrame, env, globals);
					if ((!object.ReferenceEquals((frames = sequenceFrames), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
						return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ExecuteQuery(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))))), globals)));
					else
					{
						// Third choice, continuing with RunRule.
						global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluatedFrames = EvaluateOperands2(mappedExpression, emptyFrame, env, globals);
						if ((!object.ReferenceEquals((frames = evaluatedFrames), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
							return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(RunRule(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))))), globals)));
						else
						{
							// Fourth choice, continuing with EvaluateQuery.
							global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable trueFrames = MatchTrueFunctor(mappedExpression, emptyFrame, env, globals);
							if ((!object.ReferenceEquals((frames = trueFrames), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
								return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateQuery(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead()))))), globals)));
							else
							{
								// PassThroughFrame4 returns the frame it is given unchanged. So
								// this last test depends only on PairFrame.nil and not on
								// mappedExpression.
								global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable passedFrames = PassThroughFrame4(mappedExpression, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
								if ((!object.ReferenceEquals((frames = passedFrames), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
								{
									env = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frames.getHead())))));
									// Builds the same five-argument call as in EvaluateQuery2,
									// except that NameSymbol replaces TranslatedName as the second
									// argument.
									return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.StandardMethodTrans).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Arrow).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Params).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.NameSymbol).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.SegmentFlatten).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Arrow).apply(env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.Modifiers).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.MethodSymbol)).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.ResultantType).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), env.lookupVariable(global::Zenletia.Evaluator.MethodDeclaration.TranslationSymbols.OverridedModifier).cross(((global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)));
								}
							}
						}
					}
				}
			}
			// Returned only when all five matchers yield theEmptyStream.
			return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
		}
		/// <summary>
		/// Ignores expr, env and globals and returns cframe as the result stream. A call succeeds
		/// or fails only according to whether the frame passed in is theEmptyStream.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame4(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
		}
	}

}
