/*
 * Implements a two-operand expression type whose translation rewrites a subtract-and-assign form
 * into a C# statement with an explicit cast. PairTypeConstructor2 matches exactly two operands,
 * binding LeftSide and RightSide, and its body installs three RuleClosure instances sharing that
 * environment: GetExpType, CalcType and Trans. Trans binds its single argument to Tl and records
 * both operand types. It also records the TryToContractOp result for assigning LeftSide minus
 * RightSide to LeftSide, then asks Components for the target form. A PercentSubtractAssign pair
 * followed by CSharpLanguage gets its right operand wrapped in GeneratedCastCs; otherwise the
 * contracted result is returned.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
	/// <summary>
	/// One class serves three closures chosen by the constructor id; apply dispatches on it, while
	/// call and ifmethod are re-entry points that flatmap and the if helper invoke with numeric
	/// labels.
	/// </summary>
	public class RuleClosure:ClosureAtom
	{

	/// <summary>
	/// Label 2135 returns the value stored in TypeSymbol; label 2136 applies CalcType to no
	/// arguments and stores the result in TypeSymbol, so later reads return it.
	/// </summary>
	public override Flowable ifmethod(int label,Environment env,Globals globals) { 
    		Flowable retval=null;
      		switch(label){
			case 2135:
				retval = env.lookupVariable(TranslatorSymbols.TypeSymbol) ;
				break;
			case 2136:
				retval = env.setVariable(TranslatorSymbols.TypeSymbol, env.lookupVariable(TranslatorSymbols.CalcType).apply(Compound.nil, null, globals));
				break;
		}

    		return retval;
  	}
	/// <summary>
	/// Succeeds only for exactly one argument, binding it to Tl; any other count yields the empty
	/// stream, which apply treats as an arity mismatch.
	/// </summary>
	public Flowable BindSingle(Compound exp, Environment env, Globals globals ) { 
		Frame cframe = PairFrame.nil; 
   		if((exp!=Compound.nil)&&(exp.cdr==Compound.nil)){
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Tl, (Flowable) exp.car));
			return cframe;
		}
    		return KStream.theEmptyStream;	  
	 }
	/// <summary>
	/// Each definition is forced before the next so LeftType, RightType and ResultSymbol are bound
	/// when Evaluate reads them; ResultSymbol is TryToContractOp on Self and
	/// AssignOperator(LeftSide, MinusOperator(LeftSide, RightSide)).
	/// </summary>
	public Flowable DefineSolutions(Environment env, Globals globals) { env.defineVariable(TranslatorSymbols.LeftType, env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
	env.defineVariable(TranslatorSymbols.RightType, env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply(env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
	env.defineVariable(TranslatorSymbols.ResultSymbol, env.lookupVariable(TranslatorSymbols.TryToContractOp).apply(env.lookupVariable(TranslatorSymbols.SelfSymbol).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.AssignOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.MinusOperator).apply(env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
	return Evaluate(env, globals); }
	
	/// <summary>
	/// Only the first solution of Components(ResultSymbol, Tl) is inspected, via getHead.
	/// </summary>
	public Flowable Evaluate(Environment env, Globals globals) { Sexp op = env.lookupVariable(TranslatorSymbols.Components).apply(env.lookupVariable(TranslatorSymbols.ResultSymbol).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Tl).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
	Flowable goal = null;
	Frame cframe = PairFrame.nil;
	// An op shaped (Components (PercentSubtractAssign a b) CSharpLanguage) binds a to LeftSideR
	// and b to RightSideR; adjoining that frame makes both visible to the rewrite below.
	if(KStream.theEmptyStream != (goal = CheckFunctorExpression(op, cframe, env, globals))) {
	env = env.adjoin((Frame) goal.getHead());
	// Rebuilds the subtract-assign with the right operand passed to GeneratedCastCs alongside
	// ArrowOperator applied to LeftType and to RightType.
	return env.lookupVariable(TranslatorSymbols.PercentSubtractAssign).apply(env.lookupVariable(TranslatorSymbols.LeftSideR).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.GeneratedCastCs).apply(env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.LeftType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.ArrowOperator).apply(env.lookupVariable(TranslatorSymbols.RightType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.RightSideR).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	else if(KStream.theEmptyStream != (goal = PassFrame(op, PairFrame.nil, env, globals))) {
	env = env.adjoin((Frame) goal.getHead());
	return env.lookupVariable(TranslatorSymbols.ResultSymbol);
	}
	return Globals.FALSE;
	}

	/// <summary>
	/// Always matches, adding no bindings.
	/// </summary>
	public Flowable PassFrame(Sexp expr, Frame cframe ,Environment env, Globals globals) { return (cframe); }//end function
	
	/// <summary>
	/// wfeFunctorCheckExpression gives null unless exp is headed by Components; otherwise its
	/// arguments go to MatchRest.
	/// </summary>
	public Flowable CheckFunctorExpression(Sexp exp, Frame cframe ,Environment env, Globals globals) { if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Components))) {
	return MatchRest(((Compound) exp).cdr, cframe, env, globals);}
	return (KStream.theEmptyStream);}//end function
	
	/// <summary>
	/// Matches the first argument as a subtract-assign pair, then for each resulting frame checks
	/// the remaining arguments through call label 0.
	/// </summary>
	public Flowable MatchRest(Compound exp, Frame cframe ,Environment env, Globals globals) { if(exp!=Compound.nil) {
	return (MatchFunctorHead( exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals})));}
	return (KStream.theEmptyStream);}//end function
	
	/// <summary>
	/// The remainder must be exactly one element equal to CSharpLanguage, directly or as the
	/// expression inside a typed expression; the frame passes through unchanged.
	/// </summary>
	public Flowable MatchSymbolFrame(Compound exp, Frame cframe ,Environment env, Globals globals) { if((exp!=Compound.nil)&&(exp.cdr==Compound.nil)){
			if(!(exp.car.equalp(TranslatorSymbols.CSharpLanguage))) {if(!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(TranslatorSymbols.CSharpLanguage))){ 	  return KStream.theEmptyStream;}
			}
			return (cframe);
	}
    		return KStream.theEmptyStream;}//end function
	
	public Flowable MatchFunctorHead(Sexp exp, Frame cframe ,Environment env, Globals globals) { if(null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.PercentSubtractAssign))) {
	return (MatchTwoArguments(((Compound) exp).cdr, cframe, env, globals));}
	return (KStream.theEmptyStream);}//end function
	
	/// <summary>
	/// Requires exactly two arguments; the first binds LeftSideR, the second RightSideR.
	/// </summary>
	public Flowable MatchTwoArguments(Compound exp, Frame cframe ,Environment env, Globals globals) { if(exp.Length() == 2){
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSideR,(Flowable) exp.car));exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.RightSideR,(Flowable) exp.car));exp = exp.cdr;
			return cframe;
	}return KStream.theEmptyStream;}//end function
	
	/// <summary>
	/// Closure 1 (CalcType): passes a one-element GetExpType call and LeftSide's value to
	/// MUtils.theexecuting, then applies the outcome to no arguments.
	/// </summary>
	public Flowable ExecuteWithArgs(Environment env, Globals globals) { return (MUtils.theexecuting(new Compound (TranslatorSymbols.GetExpType, (Compound.nil)), env.lookupVariable(TranslatorSymbols.LeftSide)).apply(Compound.nil, null, globals)); }
	
	/// <summary>
	/// Closure 0 (GetExpType): applies NullPredicate to TypeSymbol and hands the result to the if
	/// helper with labels 2136 and 2135, which route back into ifmethod.
	/// </summary>
	public Flowable ForEachIf(Environment env, Globals globals) { return (env.lookupVariable(TranslatorSymbols.NullPredicate).apply(env.lookupVariable(TranslatorSymbols.TypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2136, 2135, this, env, globals)));}
	/// <summary>
	/// Label 0 is MatchRest's continuation: state holds the remaining arguments, environment and
	/// globals, and arg is the frame from MatchFunctorHead.
	/// </summary>
	public override Flowable call(int label,object []state, Sexp arg ) { Flowable retval = null; 
	switch(label) {
	case 0: retval =  MatchSymbolFrame((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2])); break; } 
return retval; }
	/// <summary>
	/// Selects behaviour in apply: 0 is GetExpType, 1 CalcType, 2 Trans, as installed by
	/// PairTypeConstructor2.
	/// </summary>
	private int closureid=0;
	public RuleClosure(int cid, Environment env, Globals globals):base(env)
    		{
		closureid = cid; }
    		public override Flowable apply( Compound args, Flowable exp, Globals globals)
    		{ Flowable retval = null;
		Flowable cframe=null;
    			switch (closureid) { 
				// Trans runs DefineSolutions in the environment extended with the Tl binding.
				case 2: cframe = BindSingle(args, this.env, globals);
				if(cframe!=KStream.theEmptyStream) retval = DefineSolutions(this.env.adjoin((Frame) cframe.getHead()), globals);
				break;
				// Closures 0 and 1 accept only an empty argument list; any argument marks a
				// mismatch.
				case 1: if(args == Compound.nil ){ cframe = PairFrame.nil;
				retval = ExecuteWithArgs(this.env.adjoin((Frame) cframe.getHead()),  globals);
				} else cframe=KStream.theEmptyStream;
				break;
 				case 0: if(args == Compound.nil ){ cframe = PairFrame.nil;
				retval = ForEachIf(this.env.adjoin((Frame) cframe.getHead()),  globals);
				} else cframe=KStream.theEmptyStream;
				break;

    			}
			// On mismatch, CallXOperator yields the empty stream, a symbol exp is returned as the
			// value, and anything else, including null, raises UnknownErrorException. An id
			// outside 0 to 2 leaves cframe null and returns null.
			if(cframe==KStream.theEmptyStream) if(exp == TranslatorSymbols.CallXOperator )  retval = KStream.theEmptyStream;  else if(exp is SymbolAtom)  retval = exp; 	else throw new UnknownErrorException((exp==null) ? "Out of the language" : exp.ToString());
	    		return (retval);}

}


/// <summary>
/// Type constructor for MinusAssignOperator expressions of type VjExpression; match binds the
/// operands and execbody installs the closures that translate them.
/// </summary>
public class PairTypeConstructor2:TypeConstructor {
	/// <summary>
	/// Declares VjExpression in env before binding functor to a new instance.
	/// </summary>
	public static Flowable Create(SymbolAtom functor, Environment env, Globals globals){
		env.declareType(TranslatorSymbols.VjExpression);
		return env.defineVariable(functor, new PairTypeConstructor2(env, globals));
	}

	/// <summary>
	/// DefineNilAndClosures runs first so TypeSymbol starts as nil and GetExpType exists before
	/// CalcType and Trans; all three closures capture this env.
	/// </summary>
	public override void execbody(Environment env, Globals globals) { DefineNilAndClosures(env, globals).forceAllSolutions(); env.defineVariable(TranslatorSymbols.CalcType, new RuleClosure(1, env, globals)); env.defineVariable(TranslatorSymbols.Trans, new RuleClosure(2, env, globals)); }

	public Flowable DefineNilAndClosures(Environment env, Globals globals) { env.defineVariable(TranslatorSymbols.TypeSymbol,Compound.nil).forceAllSolutions();  return env.defineVariable(TranslatorSymbols.GetExpType, new RuleClosure(0, env, globals)); }

	/// <summary>
	/// Example: (x y) binds LeftSide to x and RightSide to y; any other length yields the empty
	/// stream.
	/// </summary>
	public override Flowable match(Compound exp, Environment env, Globals globals) { Frame cframe = PairFrame.nil; 
   		if(exp.Length()==2){
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSide, (Flowable) exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.RightSide, (Flowable) exp.car));
			exp = exp.cdr;
			return cframe;
		}
    		return KStream.theEmptyStream;
    	}
	
	/// <summary>
	/// Also binds VjExpression to this instance in e.
	/// </summary>
	public PairTypeConstructor2(Environment e, Globals g):base(TranslatorSymbols.MinusAssignOperator){ this.env = e; this.globals = g; this.type = TranslatorSymbols.VjExpression; e.defineVariable(TranslatorSymbols.VjExpression,this);
      
    }
	
}

}
