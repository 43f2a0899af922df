/*
 * Searches a list, position by position, for an element that WfeHelper.wfeFunctorCheckExpression
 * accepts for ComSymbols.PercentComInterface, and then for a later element accepted for
 * ComSymbols.PercentComSecurity. It binds the pieces around and inside those elements as
 * SegmentAtom values in a Frame and yields every match as a lazily interleaved stream.
 * EvaluateInterleaved walks the list for the interface element, binding FirstString and RAtom, and
 * a flatmap continuation hands the remainder to Evaluate. Evaluate walks that remainder for the
 * security element, binding SecondString, SAtom and ThirdString. Each walk returns its first
 * non-empty result interleaved with a GenericPromise that resumes one position further, and call
 * turns each continuation's integer label and state array back into a method call. JoinResults
 * rebuilds a list from the bound segments.
 */
namespace Zenletia.JLCA.ComInteropRules
{
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.JLCA.ComInteropRules;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	
	
public partial class AlternativeClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
	/// <summary>
	/// Walks exp looking for the interface element, where iseg is the start of the whole list, so
	/// the segment bound to FirstString runs from iseg up to the current position and holds the
	/// elements before the candidate. Example: for (a b X c) with exp equal to iseg, the segment is
	/// empty while a is tried, (a) while b is tried and (a b) while X is tried, so a match at X
	/// binds FirstString to (a b).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// startframe is the frame without the FirstString binding, so the promise that resumes the
		// walk binds a fresh segment instead of stacking a second FirstString binding on top of
		// this one.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempresult = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		// The binding refers to the same segment object that setEnd changes below, so each failed
		// position widens the prefix seen through cframe without adding another binding.
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.FirstString, segment));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			#region WFE
			// The comparison is by reference to KStream.theEmptyStream. On the first non-empty
			// result the walk stops; that result's stream is interleaved with a promise under
			// label 3, which later restarts this method at exp.cdr, so the remaining positions are
			// explored lazily and alternate with this one.
			if ((tempresult = EvaluateSequence2(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return tempresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, exp, iseg, startframe, env, globals));
			#endregion
			// Advancing happens only after a failed position; once the method returns, this
			// segment is not changed again here, so the frames in the returned stream keep the
			// prefix they matched with.
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		// Reached only when exp is nil, where EvaluateSequence2 returns the empty stream, so a
		// list with no accepted interface element yields no results.
		return EvaluateSequence2(exp, cframe, env, globals);
		
	}

	/// <summary>
	/// Tries a single position: checks exp.car for the interface element and passes each resulting
	/// frame to label 2, which runs Evaluate over exp.cdr, the elements after the match. A nil exp
	/// gives the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			#region WFE
			// The GenericInternalFunction stores exp.cdr, env and globals as state[0], state[1]
			// and state[2]; call receives each frame produced by ExtractOperator as arg.
			return ExtractOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
			#endregion
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Starts the security search with iseg equal to exp, so SecondString begins as an empty
	/// segment at the first element after the interface element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return EvaluateAmbInterleaved(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Same walk as EvaluateInterleaved, but for ComSymbols.PercentComSecurity, binding the
	/// elements before the match to SecondString and resuming through label 1. Example: over the
	/// remainder (c d Y e), a match at Y binds SecondString to (c d), and label 0 later binds
	/// ThirdString to (e).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Kept without the SecondString binding so the label 1 promise starts from the frame this
		// walk was given, which already holds FirstString and RAtom from the interface match.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempresult = null;
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.SecondString, segment));
		while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			#region WFE
			// The label 1 promise resumes at exp.cdr with iseg and startframe, so each later match
			// gets its own fresh SecondString segment.
			if ((tempresult = EvaluateAmbSequence(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return tempresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, startframe, env, globals));
			#endregion
			// As in EvaluateInterleaved, the shared segment only grows while positions fail and
			// stays fixed once a result is returned.
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		// exp is nil here, so this returns the empty stream.
		return EvaluateAmbSequence(exp, cframe, env, globals);
		
	}

	/// <summary>
	/// Tries one position for the security element; each resulting frame goes to label 0,
	/// EvaluateBody, together with exp.cdr, the elements after the match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			#region WFE
			// state[0] is exp.cdr, state[1] env and state[2] globals, matching how call unpacks
			// label 0.
			return ExtractOperands(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
			#endregion
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	/// <summary>
	/// Final step of one complete match: binds ThirdString to everything after the security
	/// element.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return BindSegment2(exp, exp, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The segment runs from exp to nil, that is, the whole rest of the list. The extended
		// frame is returned as the Flowable result, which is how flatmap receives it as arg in
		// call.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.ThirdString, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Returns the empty stream unless wfeFunctorCheckExpression gives back a non-null value for
	/// ComSymbols.PercentComSecurity. That value is cast to Compound, and its cdr, the part after
	/// the functor, is what gets bound.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentComSecurity)) != null)
		#region WFE
			return ProcessOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		#endregion
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Starts the segment at the first argument; both list parameters of BindOperands get the
		// same value.
		return BindOperands(exp, exp, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// SAtom covers the matched security element's arguments through the end of that element's
		// list.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.SAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		
		// Same check as ExtractOperands but for ComSymbols.PercentComInterface; a null result
		// means no frames for this position.
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentComInterface)) != null)
		#region WFE
			return ProcessOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		#endregion
		else
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Starts the segment at the first argument of the interface element.
		return BindOperator(exp, exp, cframe, env, globals);
	}

	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// RAtom covers the interface element's arguments; JoinResults applies
		// ComSymbols.PercentComInterface to them to rebuild that element.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ComSymbols.RAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	}

	/// <summary>
	/// Builds one list from the bindings visible in env. The parts are the FirstString elements,
	/// then ComSymbols.PercentComInterface applied to the RAtom elements, consed in front of the
	/// SecondString and ThirdString elements, all joined with Compound.appendFunc and consFunc. The
	/// security element and its SAtom arguments are left out. That list is applied through Segment,
	/// consed onto nil as a one-element list and applied through ProcessComList. Example:
	/// FirstString (a b), RAtom (r), SecondString (c) and ThirdString (e) give a, b, the interface
	/// element over r, c, e.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return env.lookupVariable(ComSymbols.ProcessComList).apply(env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.FirstString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(ComSymbols.PercentComInterface).apply(env.lookupVariable(ComSymbols.RAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(ComSymbols.SecondString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(ComSymbols.ThirdString).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	}

	/// <summary>
	/// Single dispatch point for continuations. Flatmap continuations get a Frame as arg and state
	/// [remaining list, env, globals]. Promises ignore arg, use state [position, iseg, startframe,
	/// env, globals] and resume their walk at state[0].cdr.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch (label)
		{
			
			// A security match produced this frame; bind ThirdString to the elements after it.
			case 0 : 
				result = EvaluateBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Resume the security walk one position past the last match.
			case 1 : 
				result = EvaluateAmbInterleaved(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			// An interface match produced this frame; search the remainder for the security
			// element.
			case 2 : 
				result = Evaluate((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			// Resume the interface walk one position past the last match.
			case 3 : 
				result = EvaluateInterleaved(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 4 : 
				// The head of arg is taken as the matched Frame and adjoined to the class's env
				// member, the environment given to the base constructor. The result goes into the
				// static InternalFunction.addjoinresult, shared by every instance, and is read
				// back at once by JoinResults; here state[0] holds only globals.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = JoinResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			
			// The remaining labels use the same shapes for other walks of this class: those that
			// read state[0] through .cdr resume a walk, and the others take a frame from arg.
			case 5 : 
				result = AddSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 6 : 
				result = ApplyRestSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 7 : 
				result = InterleaveSegmentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 8 : 
				result = BindSegmentWrapper((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 9 : 
				result = InterleaveSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 10 : 
				// Same adjoin step as label 4, overwriting the same static field, followed by
				// ProcessDefinitions instead of JoinResults.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				result = ProcessDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			
			case 11 : 
				result = BindTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 12 : 
				result = MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 13 : 
				result = ExpandSegmentValues((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 14 : 
				result = InterleaveSegmentValues(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 15 : 
				result = ExpandAlternativeRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 16 : 
				result = InterleaveAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 17 : 
				result = ExpandSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 18 : 
				result = InterleaveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 19 : 
				result = MatchLeadingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 20 : 
				result = BindFirstStringSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 21 : 
				result = BindEmbeddedComSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 22 : 
				// This frame continuation carries two lists ahead of env and globals, so env is
				// state[2] and globals state[3].
				result = MatchEmbeddedCommentsSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			
			case 23 : 
				result = MatchBodySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 24 : 
				result = MatchBodyWithComments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 25 : 
				result = MatchImplementsElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 26 : 
				result = MatchRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 27 : 
				result = MatchSegmentRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 28 : 
				result = MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 29 : 
				result = MatchTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 30 : 
				// Same four-entry state layout as label 22.
				result = MatchItemSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
			
			case 31 : 
				result = MatchSegmentPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 32 : 
				result = MatchSegmentFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 33 : 
				result = MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
			case 34 : 
				result = MatchCompoundSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			
			case 35 : 
				result = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
			
		}
		// Stays null when label is outside 0 to 35.
		return result;
	}

	/// <summary>
	/// Assigned only in the constructor, from cid.
	/// </summary>
	private int closureid = 0;
	/// <summary>
	/// env is handed to the ClosureAtom base, and cid is stored in closureid.
	/// </summary>
	public AlternativeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
	{
		closureid = cid;
	}
}}
