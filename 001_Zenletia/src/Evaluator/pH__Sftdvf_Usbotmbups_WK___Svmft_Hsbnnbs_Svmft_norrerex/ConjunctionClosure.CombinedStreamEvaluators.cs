/*
 * Evaluates s-expression code as a chain of matching steps: each step takes an expression, a frame
 * of bindings, an environment and globals, and returns a Flowable stream of result frames.
 * KStream.theEmptyStream means no match, and a returned frame means the step matched.
 * EvaluateExpression checks for a TempBlock functor and splits the arguments into a Slot0 prefix
 * segment and a last element. That element is checked with WfeHelper.wfeCheckExpression, and its
 * head is tested against the do keyword. EvaluateSexpSequence runs a second, similar chain whose
 * head goes to MatchFrame. Later steps are handed on as numbered GenericInternalFunction objects
 * through flatmap and as numbered GenericPromise objects through interleave.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
public partial class ConjunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
	/// <summary>
	/// Calls the function bound to DiamondSymbol. Its argument list starts with the result of
	/// applying the MUtils.theexecuting function, built from a FindLabelReferences form and the
	/// SearchOfLabelReferences value, to the Label and Code values. The NoLabelReferences value
	/// follows.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedStreams(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			// Lists are formed with cross, Compound.consFunc and Compound.nil; both apply calls
			// pass null as their second argument, with globals last.
			return env.lookupVariable(SymbolCatalog.DiamondSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.FindLabelReferences, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		
		, env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)
		
		).apply(env.lookupVariable(SymbolCatalog.Label).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Code).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.NoLabelReferences).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Entry point of the first chain; it only forwards to EvaluateFunctorBody, so both give the
	/// same stream for the same arguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			return EvaluateFunctorBody(exp,cframe,env,globals);
	}
	/// <summary>
	/// When WfeHelper.wfeFunctorCheckExpression, given TempBlock, returns null, the result is the
	/// empty stream; otherwise everything after the first element of the checked form is evaluated
	/// as a sequence.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			// exp is reassigned to the helper's result before the cast, so the cdr comes from the
			// checked form, and the cast to Compound relies on a non-null result being a compound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TempBlock)) != null) return EvaluateSequence(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Starts the split with the segment start and the scan position both at the head of the list.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			return EvaluateSequenceInterleaved(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Splits a list into a leading segment, bound to Slot0, and a last element. For (a b c), the
	/// tails (a b c) and (b c) give the empty stream, and the segment end moves to (b c) and then
	/// (c). (c) is then evaluated with Slot0's segment starting at (a b c) and ending at (c).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
            // Saved before cframe gains the Slot0 binding, so the promise built in the loop
            // receives the caller's frame rather than the extended one.
            Frame theFrame = cframe;
            Flowable r=null;
            // setEnd in the loop updates this instance, which is the same object passed into the
            // Slot0 binding below.
            SegmentAtom seg=
				new SegmentAtom(iseg,exp);
			
				// The binding is added once, before the loop, and the frame returned by addBinding
				// is used for every singleton call.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot0,seg)
		
		);
			
			// The update clause advances exp and then calls setEnd with the new tail, so whenever
			// a tail is evaluated the segment end equals it, including on the first pass.
			// EvaluateSingleton only accepts a one-element tail, so only the final cons can match.
			// The first non-empty result is returned at once, interleaved with GenericPromise
			// tagged 51, which carries that tail, the segment start and the saved frame.
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
            if ((r = EvaluateSingleton(exp,cframe,env,globals)) != KStream.theEmptyStream)
                return r.interleave(new GenericPromise(this, 51, exp, iseg, theFrame, env, globals));
            
            // Reached only when no tail produced results; exp is nil here, so this yields the
            // empty stream, and an empty input list comes here directly.
            return EvaluateSingleton(exp,cframe,env,globals);
	}
	/// <summary>
	/// Accepts only a one-element list: nil or a list of two or more elements gives the empty
	/// stream, while (c) evaluates c.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (exp != Compound.nil && exp.cdr == Compound.nil) return EvaluateFirstElement(exp.car,cframe,env,globals);
			else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Checks and evaluates the single element, then passes every frame it yields, through flatmap,
	/// to GenericInternalFunction tagged 50 along with the element, env and globals.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			Flowable r=null;
			r = EvaluateChecked(exp,cframe,env,globals);
			
			return r.flatmap(new GenericInternalFunction(this, 50, exp, env, globals));
	}
	/// <summary>
	/// Binds Code to exp in the frame and returns nothing else.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCallBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Code,exp)
		
		);
			// The extended frame is itself the Flowable result, standing for a successful match.
			return cframe;
	}
	/// <summary>
	/// A null result from WfeHelper.wfeCheckExpression gives the empty stream; otherwise the
	/// returned form is cast to Compound and split into head and rest.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return EvaluateHeadThenRest((Compound)exp, cframe, env, globals);
			else return KStream.theEmptyStream;
	}
	/// <summary>
	/// The head goes through EvaluateInterleaved, and each resulting frame, together with the rest
	/// of the list, goes to GenericInternalFunction tagged 49 through flatmap; an empty list has no
	/// head and gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (exp != Compound.nil) return EvaluateInterleaved(exp.car,cframe,env,globals)
			. flatmap(new GenericInternalFunction(this, 49, exp.cdr, env, globals));
			else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the list into Slot1 as a segment, passing it as both the start and the scan position.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			return BindArgumentSegment(exp,exp,cframe,env,globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			// The SegmentAtom runs from exp to Compound.nil, and the extended frame is returned as
			// the successful result.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1,
				new SegmentAtom(exp, Compound.nil))
		
		);
			return cframe;
	}
	/// <summary>
	/// Tests exp against the do keyword and interleaves that outcome, possibly empty, with
	/// GenericPromise tagged 48, which receives exp and the incoming frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
            // cframe is never reassigned in this method, so theFrame is the same frame that
            // MatchSixthKeyword receives.
            Frame theFrame = cframe;
            Flowable r=null;
			
			r = MatchSixthKeyword(exp,cframe,env,globals);
			
			return r.interleave(new GenericPromise(this, 48, exp, theFrame, env, globals));
	}
	/// <summary>
	/// Matches exp against SeqKeyword, either directly or as the inner expression of a typed
	/// expression; on a match the frame comes back unchanged as the result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			// The two ifs nest: the empty stream is returned only when the direct comparison fails
			// and exp is either not a typed expression or wraps something else; the ||
			// short-circuits, so getExpression is called only on typed expressions.
			if (!exp.equalp(SymbolCatalog.SeqKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SeqKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
	/// <summary>
	/// Same plain-or-typed test as MatchFirstKeyword, for IfKeyword: a match returns cframe
	/// unchanged, anything else the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.IfKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.IfKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
	/// <summary>
	/// Same plain-or-typed test as MatchFirstKeyword, for SwitchKeyword.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.SwitchKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SwitchKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
	/// <summary>
	/// Same plain-or-typed test as MatchFirstKeyword, for ForKeyword.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.ForKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ForKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
	/// <summary>
	/// Same plain-or-typed test as MatchFirstKeyword, for WhileKeyword.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.WhileKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.WhileKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
	/// <summary>
	/// The do keyword test that EvaluateInterleaved runs on the head of a checked form, using the
	/// same plain-or-typed comparison as MatchFirstKeyword.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.DoKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.DoKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}


	/// <summary>
	/// Builds the same DiamondSymbol call as ApplyCombinedStreams, from the same environment
	/// variables in the same order.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedStreamsAlternate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			return env.lookupVariable(SymbolCatalog.DiamondSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolCatalog.FindLabelReferences, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		
		, env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)
		
		).apply(env.lookupVariable(SymbolCatalog.Label).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.Code).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolCatalog.NoLabelReferences).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Entry point of the second chain; it only forwards to EvaluateHeadStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			return EvaluateHeadStream(exp,cframe,env,globals);
	}
	/// <summary>
	/// For each frame, the order is: the checked expression, then step 40 in EvaluateTailStream,
	/// then step 41 here.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			Flowable r=null;
			r = EvaluateTailStream(exp,cframe,env,globals);
			
			// Each frame from EvaluateTailStream goes, with exp, env and globals, to
			// GenericInternalFunction tagged 41.
			return r.flatmap(new GenericInternalFunction(this, 41, exp, env, globals));
	}
	/// <summary>
	/// Returns the frame extended with Slot0 bound to exp as the successful result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{	cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot0,exp)
		
		);
			return cframe;
	}
	/// <summary>
	/// Checks and splits exp, then passes each resulting frame, with exp, to
	/// GenericInternalFunction tagged 40 through flatmap.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			Flowable r=null;
			r = EvaluateCheckedExpression(exp,cframe,env,globals);
			
			return r.flatmap(new GenericInternalFunction(this, 40, exp, env, globals));
	}
	/// <summary>
	/// Binds Code to exp, as AddCallBinding does, and returns the extended frame as the successful
	/// result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Code,exp)
		
		);
			return cframe;
	}
	/// <summary>
	/// A null result from WfeHelper.wfeCheckExpression gives the empty stream; otherwise the result
	/// is cast to Compound and its head and rest are evaluated.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return EvaluateListHead((Compound)exp, cframe, env, globals);
			else return KStream.theEmptyStream;
	}
	/// <summary>
	/// The head goes through EvaluateInterleavedPair, then each frame and the rest of the list go
	/// to GenericInternalFunction tagged 39; nil gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (exp != Compound.nil) return EvaluateInterleavedPair(exp.car,cframe,env,globals)
			. flatmap(new GenericInternalFunction(this, 39, exp.cdr, env, globals));
			else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the list into Slot1 as a segment, passing it as both the start and the scan position.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentWrapper(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			return BindSegmentArgument(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds Slot1 to a SegmentAtom from exp to Compound.nil, as BindArgumentSegment does, and
	/// returns the extended frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot1,
				new SegmentAtom(exp, Compound.nil))
		
		);
			return cframe;
	}
	/// <summary>
	/// Built like EvaluateInterleaved, with MatchFrame in place of the do keyword test; the result
	/// is interleaved with GenericPromise tagged 38, which receives exp and the incoming frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleavedPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
            Frame theFrame = cframe;
            Flowable r = null;
			
			r = MatchFrame(exp,cframe,env,globals);
			
			return r.interleave(new GenericPromise(this, 38, exp, theFrame, env, globals));
	}
	/// <summary>
	/// SeqKeyword test of the second chain, with the same plain-or-typed logic as
	/// MatchFirstKeyword.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.SeqKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SeqKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
	/// <summary>
	/// IfKeyword test, with the same logic as MatchSecondKeyword.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.IfKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.IfKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
	/// <summary>
	/// SwitchKeyword test, with the same logic as MatchThirdKeyword.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.SwitchKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SwitchKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
	/// <summary>
	/// ForKeyword test, with the same logic as MatchFourthKeyword.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.ForKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ForKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
	/// <summary>
	/// WhileKeyword test, with the same logic as MatchFifthKeyword: a match returns cframe
	/// unchanged, anything else the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEleventhKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
			if (!exp.equalp(SymbolCatalog.WhileKeyword))
			if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.WhileKeyword))
			return KStream.theEmptyStream;
			
			return cframe;
	}
}
}
