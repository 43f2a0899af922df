/*
 * Builds an evaluator type whose variables are closures told apart by an integer id.
 * VarsType.match binds Argument to a single argument, and execbody defines List as nil and
 * installs closures under Core, Apply and Closure. Each VarsClosure.apply checks its arguments for
 * its id. On success it runs a work method in the environment extended with the matched frame, and
 * that method looks up and applies further variables. Arguments that do not fit return a symbol
 * exp unchanged or raise an error.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	public class VarsClosure : ClosureAtom 
	{
	    /// <summary>
	    /// Label 2043 reads List, and label 2044 sets List to the result of calling Apply with no
	    /// arguments. Any other label returns null. work__32 passes these two labels to
	    /// ifinternalfunction.
	    /// </summary>
	    public override Flowable ifmethod(int label, Environment env, Globals globals) 
		{
			Flowable isg = null;
			switch(label) {
				case 2043: isg=(env.lookupVariable(Symbols.ListSymbol)); break;
				case 2044: isg=(env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil,null,globals))); break;
			}
			return isg;
		}
		
	    private int closureid=0;
	    
	    /// <summary>
	    /// Only the id is kept, and it picks the branch taken in apply.
	    /// </summary>
	    public VarsClosure(int cid,Environment env,Globals globals) : base(env) {
	        closureid=cid;
	    }
	    
	    public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable flw = null;
			Flowable cframe = null;
			switch(closureid) {
				// Closure id 2 (3) takes exactly one argument that must be the language, csharp
				// (vb7), bare or as a typed expression; any other shape leaves cframe empty and falls to the
				// fallback below.
				// 3 is the vb7 trans: the same %-form, as the module's other operators give.
				case 2: case 3: if ( (cframe=match(args, closureid == 2 ? Symbols.m18678 : Symbols.Vb7, env, globals )) != KStream.theEmptyStream ) flw = work__0(env.adjoin(cframe.getHead () as Frame), globals); break;
				// Ids 1 and 0 accept only an empty argument list. Any argument gives the empty
				// stream, so the fallback after the switch applies.
				case 1: if (args==Compound.nil) { cframe = (PairFrame.nil); flw = work__11(env.adjoin(cframe.getHead () as Frame), globals); } else cframe=KStream.theEmptyStream; break;
				case 0: if (args==Compound.nil) { cframe = (PairFrame.nil); flw = work__32(env.adjoin(cframe.getHead () as Frame), globals); } else cframe=KStream.theEmptyStream; break;
			}if (cframe==KStream.theEmptyStream) if (exp==Symbols.EmptyMarkSymbol) flw=KStream.theEmptyStream; else 
	        	if (exp is SymbolAtom ) flw=exp ; else 
	            	throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
			// flw is null for an id outside 0 to 3, because cframe stays null and the fallback is
			// skipped.
			return flw;
	    }
	    
	    /// <summary>
	    /// Returns the empty frame on success. For example, a one-element list holding the language
	    /// symbol succeeds, while an empty or two-element list gives the empty stream.
	    /// </summary>
	    public Flowable match(Compound exp, SymbolAtom language, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil ;
			if (exp!=Compound.nil&&exp.cdr==Compound.nil) {
				// The argument is accepted either as the language itself or as a typed
				// expression whose inner expression is the language.
				if (!exp.car.equalp(language) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language))) return KStream.theEmptyStream;
	    		return cframe; 
			} else return KStream.theEmptyStream;
		}
	    
	    /// <summary>
	    /// Computes Outer applied to the result of Inner applied to Argument, with each argument
	    /// passed through cross with Compound.consFunc and Compound.nil.
	    /// </summary>
	    public Flowable work__0(Environment env, Globals globals) {
	        return env.lookupVariable(Symbols.OuterSymbol).apply(env.lookupVariable(Symbols.InnerSymbol).apply(env.lookupVariable(Symbols.ArgumentSymbol).cross (Compound.consFunc,Compound.nil ),null,globals ).cross (Compound.consFunc,Compound.nil ),null,globals );
	    }
	    
	    public Flowable work__11(Environment env, Globals globals) {
	        return this.work__14(env, globals);
	    }
	    
	    /// <summary>
	    /// Evaluates Argument with Eval and keeps the head of the result. A wrapper expression with
	    /// no arguments causes Matched to be called with no arguments. Otherwise the expression is
	    /// bound to Value and returned, and FALSE comes back only if bindValue yields the empty
	    /// stream.
	    /// </summary>
	    public Flowable work__14(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(Symbols.EvalSymbol).apply(env.lookupVariable(Symbols.ArgumentSymbol).cross (Compound.consFunc,Compound.nil ),null,globals ).getHead();
			Flowable cframe = null;
			Frame pframe = PairFrame.nil;
			if ((cframe=matchWrapper(expr, pframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(cframe.getHead () as Frame);
				return env.lookupVariable(Symbols.MatchedSymbol).apply(Compound.nil,null,globals);
			} else if ((cframe=bindValue(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin(cframe.getHead () as Frame);
				return env.lookupVariable(Symbols.ValueSymbol);
			} else return Globals.FALSE;
		}
	    
	    public Flowable bindValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.ValueSymbol, expr));
			return cframe;
		}
	    
	    /// <summary>
	    /// Succeeds only for an expression whose functor is WrapperFunctorSymbol and that has no
	    /// arguments; the frame is then returned unchanged.
	    /// </summary>
	    public Flowable matchWrapper(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.WrapperFunctorSymbol)) != null) return matchWrapperRest(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
	    
	    public Flowable matchWrapperRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp==Compound.nil) return cframe; else return KStream.theEmptyStream;
		}
	    
	    public Flowable work__32(Environment env, Globals globals) {
	        return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross (Compound.consFunc,Compound.nil ),null,globals ).flatmap (new ifinternalfunction(2044,2043,this,env,globals));
	    }
	}
	
	public class VarsType : TypeConstructor 
	{ 
	    static public Flowable init(SymbolAtom functor, Environment env, Globals globals) 
	    {   
	        env.declareType(Symbols.TypeNameSymbol); 
	        return env.defineVariable(functor, new VarsType(env,globals)); 
	    }

	    /// <summary>
	    /// List and Core are set first, with all their solutions forced. Then Apply gets closure 1,
	    /// and Closure gets closure 2 and then closure 3 under the same symbol.
	    /// </summary>
	    override public void execbody(Environment env, Globals globals) 
	    { 
	        evar_fromfunctor_54400main(env,globals).forceAllSolutions();
	        env.defineVariable(Symbols.ApplySymbol, new VarsClosure(1,env,globals)); 
	        env.defineVariable(Symbols.ClosureSymbol, new VarsClosure(2,env,globals)); 
	        env.defineVariable(Symbols.ClosureSymbol, new VarsClosure(3,env,globals)); 
	    }
	    
	    /// <summary>
	    /// List is set to nil and forced before Core gets closure 0, whose work__32 reads List.
	    /// </summary>
	    public Flowable evar_fromfunctor_54400main(Environment env, Globals globals) 
	    {
	        ((Sexp)env.defineVariable(Symbols.ListSymbol, Compound.nil )). forceAllSolutions ();
	        return env.defineVariable(Symbols.CoreSymbol, new VarsClosure(0,env,globals));
	    }
   
		public VarsType(Environment e, Globals g) : base(Symbols.TypeIdSymbol) { 
			env = e; globals = g;
			type=Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this); }
	    
	    /// <summary>
	    /// Binds the single argument to Argument, which the closures later look up. For example,
	    /// (x) gives a frame with Argument bound to x, while () or (x y) gives the empty stream.
	    /// </summary>
	    override public Flowable match(Compound exp, Environment env, Globals globals) 
	    {
			Frame cframe = PairFrame.nil ;
			if (exp!=Compound.nil&&exp.cdr==Compound.nil) {
	    		cframe = cframe.addBinding(new Binding(Symbols.ArgumentSymbol, exp.car )); return cframe; 
			} else return KStream.theEmptyStream;
		}
}
}
