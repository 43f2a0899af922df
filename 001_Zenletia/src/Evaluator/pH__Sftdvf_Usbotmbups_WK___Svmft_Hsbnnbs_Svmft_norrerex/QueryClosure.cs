/*
 * Implements four rewrite rules of a pattern-driven evaluator, and the id passed to the
 * constructor picks which one runs. apply matches the argument list against that rule's pattern,
 * which produces lazy streams of binding frames. It then evaluates the rule's body in the closure
 * environment extended with a matching frame. The matching helpers bind pattern variables frame by
 * frame and chain through flatmap with internal functions whose integer labels dispatch back into
 * call, while ifmethod answers the labelled branches of the profiling conditionals. When nothing
 * matches, the exp argument decides between an empty stream, returning the symbol, or an
 * exception.
 */
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

using ifmethod_ = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
using jiff = Zenletia.Kablok.Runtime.matcher.MUtils;
using apply_ = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using wfeme = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using generic = Zenletia.Kablok.Runtime.utils.GenericPromise;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{

public class QueryClosure : ClosureAtom
{
	
	/// <summary>
	/// Answers the branch labels used by ForceRuleResults: 3627 to 3630 before the rule body and
	/// 3631 to 3634 after it. The even label of each pair reads IsProfilingEnvironments or runs a
	/// profiler block, the odd label yields a constant, and an unknown label returns null.
	/// </summary>
	public override Flowable ifmethod (int label, Environment env, Globals globals)
	{
		Flowable result = null;
		switch(label)
		{
			case 3633: result=Globals.TRUE; break;
			// Uses the profiler environment, gets from jiff.theexecuting the value for the
			// one-element list (FinishBlock) there, and applies it to no arguments.
			case 3634: result=jiff.theexecuting(new Compound((Sexp)SymbolCatalog.FinishBlock,Compound.nil), env.lookupVariable(SymbolCatalog.ProfilerEnvironment)).apply(Compound.nil, null, globals); break;
			case 3631: result=Globals.FALSE; break;
			case 3632: result=env.lookupVariable(SymbolCatalog.IsProfilingEnvironments); break;
			case 3629: result=Globals.TRUE; break;
			// Same shape as the finish block, but with StartBlock, applied to a one-element
			// argument list holding EnvironmentRenamingAtom.
			case 3630: result=jiff.theexecuting(new Compound((Sexp)SymbolCatalog.StartBlock,Compound.nil), env.lookupVariable(SymbolCatalog.ProfilerEnvironment)).apply(((Sexp)ReservedAtoms.EnvironmentRenamingAtom).cross(Compound.consFunc,Compound.nil), null, globals); break;
			case 3627: result=Globals.FALSE; break;
			case 3628: result=env.lookupVariable(SymbolCatalog.IsProfilingEnvironments); break;
		}
		return result;
	}

	/// <summary>
	/// Starts the split search at the first element with an empty frame, so the prefix segment
	/// begins where the argument list begins.
	/// </summary>
	public Flowable RunQuery (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		return ProcessSequence(exp,exp,cframe,env,globals);
	}

	/// <summary>
	/// Tries each position of exp as the place where a SeqTransition form sits in the list that
	/// starts at iseg. The first position that yields frames returns them interleaved with a
	/// promise (label 5) that resumes one element later from the original frame oframe, so later
	/// splits come lazily. Example: for (a (SeqTransition p q) b), a fails, then Slot2 is (a),
	/// Slot3 is (p q) and Slot4 is (b).
	/// </summary>
	public Flowable ProcessSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame oframe = cframe;
		Flowable result=null;
		SegmentAtom s = new SegmentAtom (iseg, exp);
		// The segment is already bound, so setEnd in the loop moves the prefix end forward without
		// rebinding; each call makes a fresh segment, so frames already returned keep their end.
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot2, s));
		for (; exp!=Compound.nil; exp=exp.cdr, s.setEnd(exp))
			if((result= EvaluateList(exp, cframe, env, globals))!= KStream.theEmptyStream)
				return result.interleave (new generic (this, 5, exp, iseg, oframe, env, globals));
		// exp is nil here, so no position matched and this yields the empty stream.
		return EvaluateList(exp, cframe, env, globals);
	}

	/// <summary>
	/// Matches the current element as a SeqTransition form, then for each frame binds the remaining
	/// elements through label 4 (BeginSegment).
	/// </summary>
	public Flowable EvaluateList (Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if(exp!=Compound.nil)
		 return ProcessFunctor(exp.car,cframe,env,globals).flatmap(new apply_(this,4,exp.cdr,env,globals));
		else
		 return KStream.theEmptyStream;
	}

	public Flowable BeginSegment (Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegment(exp,exp,cframe,env,globals);
	}

	/// <summary>
	/// Binds Slot4 to the rest of the list, from exp to its end.
	/// </summary>
	public Flowable BindSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot4, new SegmentAtom (exp, Compound.nil)));
		return cframe;
	}

	public Flowable ProcessFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp= wfeme.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.SeqTransition))!=null)
			return ProcessTail(((Compound)exp).cdr,cframe,env,globals);
		else
			return KStream.theEmptyStream;
	}

	public Flowable ProcessTail (Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindTail(exp,exp,cframe,env,globals);
	}

	/// <summary>
	/// Binds Slot3 to the arguments of the SeqTransition form, everything after its head.
	/// </summary>
	public Flowable BindTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Slot3, new SegmentAtom (exp, Compound.nil)));
		return cframe;
	}

	/// <summary>
	/// Rebuilds one SeqTransition form whose arguments are Slot2, Slot3 and Slot4 appended in
	/// order, splicing the nested form's arguments into its parent.
	/// </summary>
	public Flowable ConcatenateSegments (Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.SeqTransition).apply(env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot3).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Slot4).cross(Compound.appendFunc,Compound.nil))),null, globals);
	}

	/// <summary>
	/// Accepts exactly one argument and binds it to X; an empty or longer list gives the empty
	/// stream.
	/// </summary>
	public Flowable MatchSingle (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp!=Compound.nil && exp.cdr==Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp.car));
			return cframe;
		}
		else
			return KStream.theEmptyStream;
	}

	public Flowable ReturnSingle (Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.X);
	}

	/// <summary>
	/// Accepts exactly three arguments and binds them in order to OldName, NewName and Code; any
	/// other length gives the empty stream.
	/// </summary>
	public Flowable MatchTriple (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp.Length()==3)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OldName, exp.car));
			exp=exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.NewName, exp.car));
			exp=exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Code, exp.car));
			exp=exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}

	public Flowable ForceRuleResults (Environment env, Globals globals)
	{
		// Each forceAllSolutions forces a lazy stream so its effects happen here, in the order
		// start block, set-info, evaluation, finish block. This chain reaches the StartBlock call
		// (label 3630) only through IsProfilingFlag and then IsProfilingEnvironments.
		env.lookupVariable(SymbolCatalog.IsProfilingFlag).flatmap(new ifmethod_ (3628,3627,this,env, globals)).flatmap(new ifmethod_ (3630,3629,this,env, globals)).forceAllSolutions();
		// The old and new names are recorded through SetInfo and evaluated in RenameVarEnv before
		// Code runs, so the code sees the renaming. set-info is defined only in RenameVarEnv: the
		// symbol applied builds the (set-info ...) node that eval runs there.
		env.lookupVariable(SymbolCatalog.Eval).apply(SymbolCatalog.SetInfo.apply(env.lookupVariable(SymbolCatalog.OldName).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.NewName).cross(Compound.consFunc,Compound.nil)),null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RenameVarEnv).cross(Compound.consFunc,Compound.nil)),null, globals).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Code).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RenameVarEnv).cross(Compound.consFunc,Compound.nil)),null, globals))).forceAllSolutions();
		// Result is stored before this chain, so the return below reads the body's value after the
		// finish block; the chain mirrors the start one with labels 3631 to 3634.
		env.lookupVariable(SymbolCatalog.IsProfilingFlag).flatmap(new ifmethod_ (3632,3631,this,env, globals)).flatmap(new ifmethod_ (3634,3633,this,env, globals)).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.Result);
	}

	/// <summary>
	/// Matches two arguments. The first must be a CastExpr form, which sets SlotS to its operands
	/// and, through label 0, X to the whole form. Label 2 then needs exactly one more argument,
	/// binds it to Y and keeps the frame only if the language check passes.
	/// </summary>
	public Flowable MatchAll (Compound exp, Environment env, Globals globals)
	{
		Frame cframe = PairFrame.nil;
		if (exp!=Compound.nil)
		{
			Flowable matchresult = MatchExpression(exp.car,cframe,env,globals);
			return matchresult.flatmap(new apply_(this,2,exp.cdr,env,globals));
		}
		else return KStream.theEmptyStream;
	}

	public Flowable MatchOne (Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp!=Compound.nil && exp.cdr==Compound.nil)
			return AdjoinMatch(BindExpression(exp.car,cframe,env,globals),env,globals);
		else
			return KStream.theEmptyStream;
	}

	/// <summary>
	/// Filters a frame by ApplyLookup run with the frame's bindings. An empty check drops it, a
	/// single value keeps it unless FALSE, and a multi-valued check goes through label 1, which
	/// returns the frame for each non-FALSE value.
	/// </summary>
	public Flowable AdjoinMatch (Flowable matchresult, Environment env, Globals globals)
	{
		if(matchresult==KStream.theEmptyStream) return KStream.theEmptyStream;
		else {
			Flowable result = null;
			result= ApplyLookup(env.adjoin((Frame)matchresult),globals);
			if(result==KStream.theEmptyStream) result = KStream.theEmptyStream;
			else if(result.isSingletonStream()) if(result!=Globals.FALSE) result=matchresult; else result = KStream.theEmptyStream;
			else result=result.flatmap(new apply_(this,1,matchresult));
			return result;
		}
	}

	/// <summary>
	/// Asks IsEqualPredicate whether TargetLanguage equals CSharp, both looked up in env.
	/// </summary>
	public Flowable ApplyLookup (Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.IsEqualPredicate).apply(env.lookupVariable(SymbolCatalog.TargetLanguage).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CSharp).cross(Compound.consFunc,Compound.nil)),null, globals);
	}

	public Flowable BindExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Y, exp));
		return cframe;
	}

	public Flowable MatchExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable result = null;
		result=CheckFunctor(exp,cframe,env,globals);
		return result.flatmap(new apply_(this,0,exp,env,globals));
	}

	public Flowable BindValue (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.X, exp));
			return cframe;
	}

	/// <summary>
	/// Accepts exp only as a CastExpr form; SlotS then gets everything after its head.
	/// </summary>
	public Flowable CheckFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp= wfeme.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CastExpr))!=null)
			return ProcessFunctorBody(((Compound)exp).cdr,cframe,env,globals);
		else
			return KStream.theEmptyStream;
	}

	public Flowable ProcessFunctorBody (Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindFunctorSegment(exp,exp,cframe,env,globals);
	}

	public Flowable BindFunctorSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		cframe = cframe.addBinding(new Binding(SymbolCatalog.SlotS, new SegmentAtom (exp, Compound.nil)));
		return cframe;
	}

	/// <summary>
	/// Builds DotOperator applied to (ParenExpr X) and Y. Example: X = (CastExpr T v) and Y = m
	/// give the cast wrapped in ParenExpr, followed by member m.
	/// </summary>
	public Flowable BuildResult (Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolCatalog.DotOperator).apply(env.lookupVariable(SymbolCatalog.ParenExpr).apply(env.lookupVariable(SymbolCatalog.X).cross(Compound.consFunc,Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Y).cross(Compound.consFunc,Compound.nil)),null, globals);
	}

	/// <summary>
	/// Resumes the matching chains: each label is the one given to an apply_ or generic object
	/// above, and state holds the values captured there in the same order. Labels 3 and 6 extend
	/// the closure environment with the head of arg and store it in the static
	/// InternalFunction.addjoinresult before building.
	/// </summary>
	public override Flowable call (int label, Object[] state, Sexp arg) {
		Flowable result = null;
		switch(label) {
			case 0: 
				result = BindValue((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 1: 
				if(arg!=Globals.FALSE) result = (Flowable)state[0]; else return KStream.theEmptyStream;
				break;
			case 2: 
				result = MatchOne((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 3: 
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildResult(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 4: 
				result = BeginSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 5: 
				result = ProcessSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 6: 
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ConcatenateSegments(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
		}		
return result;
	}
	/// <summary>
	/// Selects the rule apply runs: 0 MatchAll with BuildResult, 1 MatchTriple with
	/// ForceRuleResults, 2 MatchSingle with ReturnSingle, 3 RunQuery with ConcatenateSegments.
	/// </summary>
	int closureid=0;
	public QueryClosure (int cid, Environment env, Globals globals) : base(env)
	{closureid = cid;}
	/// <summary>
	/// With exp equal to CallXOperator, every matching frame is mapped through call (label 3 or 6);
	/// otherwise only the first frame's result is built.
	/// </summary>
	public override Flowable apply (Compound args, Flowable exp, Globals globals) 
	{
		Flowable result = null;
		Flowable s=null;
		switch(closureid) {
			case 3: 
				s= RunQuery(args,env, globals);
				if( s != KStream.theEmptyStream ) {
					if(exp!=SymbolCatalog.CallXOperator) result = ConcatenateSegments(env.adjoin((Frame)s.getHead()),globals);
					else result =s.flatmap(new apply_(this,6, globals));
				}
				break;
			case 2: 
				s= MatchSingle(args,env, globals);
				if( s != KStream.theEmptyStream )
					result = ReturnSingle(env.adjoin((Frame)s.getHead()),globals);
				break;
			case 1: 
				s= MatchTriple(args,env, globals);
				if( s != KStream.theEmptyStream )
					result = ForceRuleResults(env.adjoin((Frame)s.getHead()),globals);
				break;
			case 0: 
				s= MatchAll(args,env, globals);
				if( s != KStream.theEmptyStream ) {
					if(exp!=SymbolCatalog.CallXOperator) result = BuildResult(env.adjoin((Frame)s.getHead()),globals);
					else result =s.flatmap(new apply_(this,3, globals));
				}
				break;
		}
		// No match: CallXOperator gets the empty stream, a symbol exp is returned as it is, and
		// anything else raises UnknownErrorException with exp's text, or a fixed message when exp
		// is null.
		if(s == KStream.theEmptyStream)
		if(exp==SymbolCatalog.CallXOperator) result = KStream.theEmptyStream;
		else if(exp is SymbolAtom) result = exp; 
		else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
		return result;
	}

}
}
