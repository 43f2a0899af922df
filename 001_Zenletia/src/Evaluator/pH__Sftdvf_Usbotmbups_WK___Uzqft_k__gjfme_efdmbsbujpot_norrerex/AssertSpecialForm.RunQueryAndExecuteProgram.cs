/*
 * Matches s-expression patterns by hand and runs statements built from them, for a special form
 * whose methods pass an Environment along. Each matcher takes an expression and a Frame. On
 * success it returns the frame extended with bindings, and on failure it returns
 * KStream.theEmptyStream, so callers test for that object by reference. EvaluateRuleBody and
 * CheckResult adjoin the first matched frame to the environment and then act on the bound symbols.
 * RunQuery and ExecuteProgram are straight sequences of definitions and message sends in which
 * later steps read symbols that earlier steps set, so their order must be kept.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
public partial class AssertSpecialForm : ClosureAtom {
	/// <summary>
	/// Succeeds on any expression and adds no bindings: the given frame is returned as the match
	/// result.
	/// </summary>
	public Flowable ReturnCurrentFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
		return (cframe);
	}
	/// <summary>
	/// Defines three variables in order. The complete name comes from sending GetCompleteName to
	/// the MethodRef value, the instance name is taken from NewName, and the hash result comes from
	/// calling GetHash on the list of complete name and default values. It then calls Equal on the
	/// hash result and nil, and passes that stream through two internal continuation functions in
	/// turn.
	/// </summary>
	public Flowable RunQuery(Environment env, Globals globals) { 
		env.defineVariable(SymbolRegistry.CompleteConstructorNameSymbol,MUtils.theexecuting((new Compound(SymbolRegistry.GetCompleteNameSymbol ,Compound.nil)),env.lookupVariable(SymbolRegistry.MethodRefSymbol)).apply(Compound.nil,null,globals)).forceAllSolutions();;
		env.defineVariable(SymbolRegistry.InstanceNameSymbol,env.lookupVariable(SymbolRegistry.NewNameSymbol)).forceAllSolutions();;
		// GetHash receives one list built with cons, so the complete-name definition just above
		// must run first.
		env.defineVariable(SymbolRegistry.HashResultSymbol,env.lookupVariable(SymbolRegistry.GetHashSymbol).apply(env.lookupVariable(SymbolRegistry.CompleteConstructorNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.DefaultValuesSymbol).cross(Compound.consFunc,Compound.nil)),null,globals)).forceAllSolutions();;
		return env.lookupVariable(SymbolRegistry.EqualSymbol).apply((env.lookupVariable(SymbolRegistry.HashResultSymbol).cross(Compound.consFunc, Compound.nil.cross(Compound.consFunc,Compound.nil))),null,globals).flatmap(new ifinternalfunction(876,875,this,env,globals)).flatmap(new ifinternalfunction(878,877,this,env,globals));
	}
	/// <summary>
	/// Accepts only a one-element list. For (x) it binds Trio to x and returns that frame, while
	/// nil or (x y) return the empty stream.
	/// </summary>
	public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) { 
		Frame result = PairFrame.nil ;
	{ if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil ) { result = result.addBinding(new Binding(SymbolRegistry.TrioSymbol,exp.car));;
		return(result); }};
		return KStream.theEmptyStream;
	}
	public Flowable EvaluateBody(Environment env, Globals globals) { 
		return (EvaluateRuleBody(env,globals));
	}
	/// <summary>
	/// Takes the first value of Trio and matches it as a pair form. On success the Property and
	/// Value bindings are adjoined to env, and PutHash is then called with the key of instance name
	/// and property, the possible default values, and the value. A value that does not match yields
	/// FALSE and stores nothing.
	/// </summary>
	public Flowable EvaluateRuleBody(Environment env, Globals globals) { 
		Sexp exp = env.lookupVariable(SymbolRegistry.TrioSymbol).getHead();
		Flowable cframe = null;
		Frame add = PairFrame.nil;
	{ if ((object)(cframe = MatchRuleHead(exp,add,env,globals)) != (object)KStream.theEmptyStream) { env = env.adjoin((Frame)cframe.getHead());;
		return env.lookupVariable(SymbolRegistry.PutHashSymbol).apply(env.lookupVariable(SymbolRegistry.KeySymbol).apply(env.lookupVariable(SymbolRegistry.InstanceNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.PropertySymbol).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.PosibleDefaultValuesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.ValueSymbol).cross(Compound.consFunc, Compound.nil))),null,globals); }};
		return Globals.FALSE;
	}
	/// <summary>
	/// The functor check returns null when exp is not a form headed by Epair. Otherwise its cdr,
	/// the argument list, goes to BindTwoArguments.
	/// </summary>
	public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.EpairSymbol)) != null ) { return BindTwoArguments(((Compound)exp).cdr,cframe,env,globals); }};
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Requires exactly two arguments: (color red) binds Property to color and Value to red, while
	/// one or three arguments give the empty stream.
	/// </summary>
	public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) { 
	{if (exp.Length()== 2)
	    {
		cframe= cframe.addBinding(new Binding(SymbolRegistry.PropertySymbol,exp.car));
		exp = (exp.cdr);;
		cframe= cframe.addBinding(new Binding(SymbolRegistry.ValueSymbol,exp.car));
		exp = (exp.cdr);;
		return cframe;
	};}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Starts a match chain that needs a segment holding exactly one element, and that element must
	/// be a New form whose arguments are then expanded.
	/// </summary>
	public Flowable ExpandSegment(Sexp exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)exp is SegmentAtom ) { return ExpandSingleElement(((SegmentAtom)exp).segmentValue(),cframe,env,globals); }};
		return KStream.theEmptyStream;
	}
	public Flowable ExpandSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil ) return MatchSingleFunctor(exp.car,cframe,env,globals); }
		return KStream.theEmptyStream;
	}
	public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.NewSymbol)) != null ) { return ExpandList(((Compound)exp).cdr,cframe,env,globals); }};
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// An empty argument list fails. Otherwise the first argument must be a Call form, and flatmap
	/// passes every frame from that match to a GenericInternalFunction with id 4, which carries the
	/// remaining arguments, env and globals.
	/// </summary>
	public Flowable ExpandList(Compound exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)exp != (object)Compound.nil ) { Flowable rr = MatchFunctorHead(exp.car,cframe,env,globals);
		AssertSpecialForm vmthis=this;
		int functionid= 4;
		object[] clonables= new object[]{exp.cdr,env,globals};
		InternalFunction gif = new GenericInternalFunction(vmthis,functionid,clonables);
		return rr.flatmap(gif); } { return KStream.theEmptyStream; }}
	}
	public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals) { 
		return BindSegmentFrame(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// Binds BlockOpt to a segment over the whole given list, so this step cannot fail.
	/// </summary>
	public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
		return (cframe= cframe.addBinding(new Binding(SymbolRegistry.BlockOptSymbol,new SegmentAtom(exp,Compound.nil))));
	}
	public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.CallSymbol)) != null ) { return BindFirstAndRest(((Compound)exp).cdr,cframe,env,globals); }};
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds MethodRef to the first argument and Params to a segment of the rest. For example, (f a
	/// b) gives MethodRef f and Params over (a b), while an empty list fails before any binding.
	/// </summary>
	public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)exp != (object)Compound.nil ) { cframe= cframe.addBinding(new Binding(SymbolRegistry.MethodRefSymbol,exp.car));
		exp = (exp.cdr); } else { return KStream.theEmptyStream; }}
		return BindRestSegment(exp,exp,cframe,env,globals);
	}
	public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { 
		return (cframe= cframe.addBinding(new Binding(SymbolRegistry.ParamsSymbol,new SegmentAtom(exp,Compound.nil))));
	}
	/// <summary>
	/// Runs a fixed sequence against the StatementsControl object: add a pre-statement holding a
	/// printed warning, open a new block, build Temp, apply the changes to Temp, close the block,
	/// check the result, and finally set InitializerOpt from the Segment function.
	/// </summary>
	public Flowable ExecuteProgram(Environment env, Globals globals) { 
		{ MUtils.theexecuting((new Compound(SymbolRegistry.AddPreStatsSymbol ,Compound.nil)),env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.PrintWarningSymbol).apply(env.lookupVariable(SymbolRegistry.LogInitExpMoved1005Symbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.NewNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolRegistry.IdsMethodLowerContextTokenSymbol).cross(Compound.consFunc,JavaTypeNames.InitBlockName.cross(Compound.consFunc,Compound.nil)))),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();;
		MUtils.theexecuting((new Compound(SymbolRegistry.InitNewBlockSymbol ,Compound.nil)),env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(Compound.nil,null,globals).forceAllSolutions();;
		// Temp becomes PercentEquals applied to two items: PercentId of the continued Equal
		// result, and the continued CollectCallbacks stream appended onto nil.
		env.setVariable(SymbolRegistry.TempSymbol,env.lookupVariable(SymbolRegistry.PercentEqualsSymbol).apply(env.lookupVariable(SymbolRegistry.PercentIdSymbol).apply(env.lookupVariable(SymbolRegistry.EqualSymbol).apply(env.lookupVariable(SymbolRegistry.CallbackNewNameSymbol).cross(Compound.consFunc,Compound.nil.cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(868,867,this,env,globals)).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, CollectCallbacks(env,globals).flatmap(new ifinternalfunction(872,871,this,env,globals)).cross(Compound.appendFunc, Compound.nil)),null,globals)).forceAllSolutions();;
		// InsideFunction is TRUE only around the ApplyChanges call below and is set back to FALSE
		// right after it.
		env.setVariable(SymbolRegistry.InsideFunctionSymbol,Globals.TRUE).forceAllSolutions();;
		env.setVariable(SymbolRegistry.TempSymbol,MUtils.theexecuting((new Compound(SymbolRegistry.ApplyChangesSymbol ,Compound.nil)),env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.TempSymbol).cross(Compound.consFunc, Compound.nil),null,globals)).forceAllSolutions();
		env.setVariable(SymbolRegistry.InsideFunctionSymbol,Globals.FALSE).forceAllSolutions();;
		MUtils.theexecuting((new Compound(SymbolRegistry.CloseBlockSymbol ,Compound.nil)),env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(Compound.nil,null,globals).forceAllSolutions();;
		// CheckResult reads InitializerOpt as it stands here, before the final line sets it again.
		CheckResult(env,globals).flatmap(new ifinternalfunction(874,873,this,env,globals)).forceAllSolutions();;
		return env.setVariable(SymbolRegistry.InitializerOptSymbol,env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil,null,globals)); }
	}
	/// <summary>
	/// Returns TRUE when the first value of InitializerOpt is a one-element segment holding a
	/// NewArray form whose rest also matches. Both other paths return FALSE.
	/// </summary>
	public Flowable CheckResult(Environment env, Globals globals) { 
		Sexp exp = env.lookupVariable(SymbolRegistry.InitializerOptSymbol).getHead();
		Flowable cframe = null;
		Frame add = PairFrame.nil;
	{ if ((object)(cframe = ExtractSegment(exp,add,env,globals)) != (object)KStream.theEmptyStream) { env = env.adjoin((Frame)cframe.getHead());;
		return Globals.TRUE; }};
	{ if ((object)(cframe = PassThroughFrame2(exp,PairFrame.nil,env,globals)) != (object)KStream.theEmptyStream) { env = env.adjoin((Frame)cframe.getHead());;
		return Globals.FALSE; }};
		return Globals.FALSE;
	}
	/// <summary>
	/// An always-matching fallback, so CheckResult's second branch binds nothing and still returns
	/// FALSE.
	/// </summary>
	public Flowable PassThroughFrame2(Sexp expr, Frame cframe, Environment env, Globals globals) { 
		return (cframe);
	}
	/// <summary>
	/// Mirrors ExpandSegment but looks for a NewArray form instead of a New form.
	/// </summary>
	public Flowable ExtractSegment(Sexp exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)exp is SegmentAtom ) { return ExtractSingleElement(((SegmentAtom)exp).segmentValue(),cframe,env,globals); }};
		return KStream.theEmptyStream;
	}
	public Flowable ExtractSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil ) return MatchFunctor(exp.car,cframe,env,globals); }
		return KStream.theEmptyStream;
	}
	public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) { 
	{ if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.NewArraySymbol)) != null ) { return ExtractRest(((Compound)exp).cdr,cframe,env,globals); }};
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Passes the argument list as both the list and its starting segment.
	/// </summary>
	public Flowable ExtractRest(Compound exp, Frame cframe, Environment env, Globals globals) { 
		return BindRestFrame(exp,exp,cframe,env,globals);
	}
}
}
