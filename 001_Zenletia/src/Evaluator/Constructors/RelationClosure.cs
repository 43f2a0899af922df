/*
 * Defines a two-field constructor type for the Kablok evaluator and the closures its body
 * installs. RelationConstructor.match splits a two-element form into FirstSymbol and TailSymbol
 * bindings. execbody seeds ListSymbol with nil and CoreSymbol with closure 0, then defines
 * ApplySymbol and ClosureSymbol as closures 1 and 2. RelationClosure.apply picks a body by id: id
 * 2 takes one argument and passes the resolved First and Tail values to JavaBitOrSymbol's closure,
 * id 1 builds a Pair and tests it against a DefineSymbol pattern, and id 0 flatmaps over
 * ListSymbol. Matchers return a Frame on success and KStream.theEmptyStream on failure, and a
 * successful frame is adjoined to the environment before the chosen body runs.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
namespace Zenletia.Evaluator.Constructors {
using Symbols = Zenletia.Evaluator.TypeOperators.Symbols;
/// <summary>
/// One class serves three closures: closureid, fixed at construction, chooses the body apply runs.
/// call and ifmethod are the callbacks that the flatmap helpers re-enter by label. The env read in
/// every body is the environment passed to the base ClosureAtom.
/// </summary>
public class RelationClosure: ClosureAtom {
			
				 /// <exception cref="System.Exception"></exception>
				public override Flowable ifmethod(int label, Environment env, Globals globals){
							 Flowable ret=null;
								switch(label){
											case 2077:
						
											{
							ret = env.lookupVariable(Symbols.ListSymbol);
						}
			
												break;
						
											case 2078:
						
											{
								ret = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
							}
			
												break;
						
						}
						return ret;
			}
			
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){
						Frame rframe =PairFrame.nil;
						if (exp != Compound.nil && exp.cdr==Compound.nil)
					{
		
					 {
				rframe=rframe.addBinding(new Binding(Symbols.HeadSymbol, (Flowable)exp.car));
							return rframe;
			}
								}
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable ApplyCrossProduct(Environment env, Globals globals){
				
			// $bit-or's trans (registered under $bit-or, the name list's RestSymbol): the two
			// translated operands go to %bit-or. It read CombineSymbol, the field $bit-and's
			// ClosureForm reads for its own %-tag; an operand of the plain type is translated by
			// -> (ArrowSymbol; the ResultSymbol it read is ClosureForm's result variable).
			return env.lookupVariable(Symbols.JavaBitOrSymbol).apply(ResolveFollowUpQuery(env, globals).cross(Compound.consFunc, ResolveQuery(env, globals).cross(Compound.consFunc, Compound.nil)), null, globals);;	
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable ResolveQuery(Environment env, Globals globals){
				
				// Applies EvaluateSymbol's closure to the one-element list (Tail) and keeps only
				// its first solution; the branches below dispatch on the shape of that value.
				Sexp currentasgn =env.lookupVariable(Symbols.EvaluateSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
				Flowable temp = null;
		Frame rframe =PairFrame.nil;
		// First branch: the value is a QueryFunctorSymbol form with no arguments, so
		// MatchQueryArguments yields the empty frame and the Tail value is handed to ArrowSymbol's
		// closure.
		if ((temp=MatchQueryArguments(currentasgn, rframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		{
		// getHead takes the first solution of the matcher's result, the frame, and adjoin layers
		// its bindings over env for the call below.
		env = env.adjoin((Frame)temp.getHead());
		return env.lookupVariable(Symbols.ArrowSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
	}
		else if ((temp=BindQueryExpression(currentasgn, PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		{
		// BindQueryExpression returns a frame for any input, so every value that fails the first
		// branch lands here with ValueSymbol bound to it, and the result is ConsResultSymbol's
		// closure applied to (value tail).
		env = env.adjoin((Frame)temp.getHead());
		return env.lookupVariable(Symbols.ConsResultSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).cross(Compound.consFunc, env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
		   
		else return Globals.FALSE;
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable BindQueryExpression(Sexp expr, Frame cframe, Environment env, Globals globals){
				
				
							 
			 {
				// No pattern test is made on expr; the binding is unconditional.
				cframe=cframe.addBinding(new Binding(Symbols.ValueSymbol, (Flowable)expr));
							return cframe;
			}
			
	   
		}
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable MatchQueryArguments(Sexp exp, Frame cframe, Environment env, Globals globals){
				// Succeeds only when the helper returns non-null; that result is cast to Compound
				// and its arguments after the functor must be empty, so a bare QueryFunctorSymbol
				// form matches while one with any argument gives the empty stream.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.QueryFunctorSymbol))!=null)
			{
				return CheckEmptyQueryArgs(((Compound)exp).cdr, cframe, env,  globals);
			}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable CheckEmptyQueryArgs(Compound exp, Frame cframe, Environment env, Globals globals){
						// nil means the form had no arguments; the caller's frame is passed back
						// unchanged as the success value.
						if (exp == Compound.nil)
					{
		
					 {
				
								return cframe;
			}
								}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
		   
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable ResolveFollowUpQuery(Environment env, Globals globals){
				
				// Same shape as ResolveQuery but driven by the First value instead of Tail. In
				// ApplyCrossProduct this runs before ResolveQuery, because C# evaluates the
				// receiver of cross before its argument, and its result ends up first in the
				// two-element list passed on.
				Sexp currentasgn =env.lookupVariable(Symbols.EvaluateSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
				Flowable temp = null;
		Frame rframe =PairFrame.nil;
		if ((temp=MatchFollowUpArguments(currentasgn, rframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		{
		env = env.adjoin((Frame)temp.getHead());
		return env.lookupVariable(Symbols.ArrowSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals);
	}
		else if ((temp=BindFollowUpExpression(currentasgn, PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		{
		env = env.adjoin((Frame)temp.getHead());
		return env.lookupVariable(Symbols.ConsResultSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).cross(Compound.consFunc, env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
	}
	
		   
		else return Globals.FALSE;
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable BindFollowUpExpression(Sexp expr, Frame cframe, Environment env, Globals globals){
				
				
							 
			 {
				cframe=cframe.addBinding(new Binding(Symbols.ValueSymbol, (Flowable)expr));
							return cframe;
			}
			
	   
		}
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable MatchFollowUpArguments(Sexp exp, Frame cframe, Environment env, Globals globals){
				// Same test as MatchQueryArguments, also keyed on QueryFunctorSymbol.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.QueryFunctorSymbol))!=null)
			{
				return CheckEmptyFollowUpArgs(((Compound)exp).cdr, cframe, env,  globals);
			}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable CheckEmptyFollowUpArgs(Compound exp, Frame cframe, Environment env, Globals globals){
						if (exp == Compound.nil)
					{
		
					 {
				
								return cframe;
			}
								}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
		   
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable RunDefinitionQuery(Environment env, Globals globals){
				
			((Sexp)env.defineVariable(Symbols.DefinitionSymbol, env.lookupVariable(Symbols.PairSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, 
			env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			// DefinitionSymbol was just defined in env as PairSymbol's closure applied to (First
			// Tail), and forceAllSolutions runs that definition before ResolveDefinitionQuery
			// reads it back.
			return ResolveDefinitionQuery(env,globals);;	
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable ResolveDefinitionQuery(Environment env, Globals globals){
				
				// DefineSymbol's closure is called with the stored pair and
				// DefinitionArgumentSymbol's value, and only its first solution is tested below.
				Sexp currentasgn =env.lookupVariable(Symbols.DefineSymbol).apply(env.lookupVariable(Symbols.DefinitionSymbol)
		.cross(Compound.consFunc, 
		env.lookupVariable(Symbols.DefinitionArgumentSymbol)
		.cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
				Flowable temp = null;
		Frame rframe = PairFrame.nil;
		// Pattern branch: the value must be a DefineSymbol form whose arguments are exactly a
		// HeadFunctorSymbol form with no arguments followed by MarkerSymbol, bare or typed. On a
		// match, ErrorSymbol's closure is called with no arguments.
		if ((temp=MatchDefinitionArguments(currentasgn, rframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		{
		env = env.adjoin((Frame)temp.getHead());
		return env.lookupVariable(Symbols.ErrorSymbol).apply(Compound.nil, null, globals);
	}
		else if ((temp=PassThroughFrame(currentasgn, PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
		{
		// PassThroughFrame always succeeds with the empty frame, so any other value returns the
		// stored DefinitionSymbol value as it is.
		env = env.adjoin((Frame)temp.getHead());
		return env.lookupVariable(Symbols.DefinitionSymbol);
	}
	
		   
		else return Globals.FALSE;
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals){
				
				// Ignores expr and returns the given frame unchanged.
				return cframe;	
		}
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable MatchDefinitionArguments(Sexp exp, Frame cframe, Environment env, Globals globals){
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DefineSymbol))!=null)
			{
				// The cdr, the define form's arguments, is walked by ProcessArgumentList.
				return ProcessArgumentList(((Compound)exp).cdr, cframe, env,  globals);
			}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable ProcessArgumentList(Compound exp, Frame cframe, Environment env, Globals globals){
						// A non-empty list is split: its car must match the HeadFunctorSymbol
						// pattern, and each resulting frame goes through GenericInternalFunction
						// label 0, which call routes to CheckSingleToken with the saved cdr, env
						// and globals. An empty list fails.
						if (exp != Compound.nil)
					{
		
						Environment env_ref = env;
						Globals globals_ref = globals;
						return MatchHeadPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{exp.cdr, env_ref, globals_ref}));
								}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
		   
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable CheckSingleToken(Compound exp, Frame cframe, Environment env, Globals globals){
						// Worked cases: a rest list holding only MarkerSymbol passes, as does one
						// holding only a typed expression wrapping MarkerSymbol. nil, a two-item
						// list, or any other single item gives the empty stream.
						if (exp != Compound.nil && exp.cdr==Compound.nil)
					{
		
						// The typed-expression test runs only when the plain comparison fails.
						if (!exp.car.equalp(Symbols.MarkerSymbol)
			
			)
			
					if (!exp.car.typedExpressionp()||!exp.car.getExpression().equalp(Symbols.MarkerSymbol))
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						
					 {
				
								return cframe;
			}
								}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
		   
		}
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.HeadFunctorSymbol))!=null)
			{
				return CheckEndOfHead(((Compound)exp).cdr, cframe, env,  globals);
			}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;	
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable CheckEndOfHead(Compound exp, Frame cframe, Environment env, Globals globals){
						if (exp == Compound.nil)
					{
		
					 {
				
								return cframe;
			}
								}
	else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
		   
		}
		
		
		
			
			 /// <exception cref="System.Exception"></exception>
			public Flowable ExpandAndFlatten(Environment env, Globals globals){
				
			// FlatMapSymbol's closure is applied to (List), and each solution is fed to
			// ifinternalfunction, which calls back into ifmethod with label 2078 or 2077;
			// ifinternalfunction decides which label runs.
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(
			Symbols.ListSymbol)
					.cross(Compound.consFunc, Compound.nil), null, globals)
		.flatmap(new ifinternalfunction(2078,2077,this,env,globals));;	
		}


		/// <summary>
		/// Re-entry point for GenericInternalFunction. Label 0 unpacks the state array saved in
		/// ProcessArgumentList (rest list, env, globals) and uses arg, the frame from
		/// MatchHeadPattern, as the current frame. Other labels return null.
		/// </summary>
		public  override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable ret=null;
        	switch(label){
				case 0:
                
					
							
								
		
									ret =
									CheckSingleToken((Compound) state[0],
									(Frame)arg,
									(Environment) state[1], 
									(Globals) state[2] );
					break;
				
			}		
			return ret;
		}
		
		/// <summary>
		/// Holds 0, 1 or 2, fixed at construction; execbody and InitializeStorage choose the symbol
		/// that holds each closure.
		/// </summary>
		private int closureid=0;
		public RelationClosure(int cid, Environment env, Globals globals)
				: base(env) {
			closureid =cid;
			
									
		}
		
		/// <summary>
		/// Case 2 needs one argument, and cases 0 and 1 need none. When the argument check fails,
		/// rframe is the empty stream and the fallback after the switch decides the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable ret = null, rframe = null;
			switch(closureid){
				case 2:
			rframe = BindSingleArgument(args, env,  globals);
			if (rframe!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			
					ret = ApplyCrossProduct(
				env.adjoin((Frame)rframe.getHead()),  globals);
				break;
case 1:
			if (args == Compound.nil)
					{

						// Zero-argument closures add no bindings, so the adjoined frame is the
						// empty one.
						rframe = PairFrame.nil;
						
						ret =
						RunDefinitionQuery(
				env.adjoin((Frame)rframe.getHead()),  globals);
					}
					else rframe= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
				break;
case 0:
			if (args == Compound.nil)
					{

						rframe = PairFrame.nil;
						
						ret =
						ExpandAndFlatten(
				env.adjoin((Frame)rframe.getHead()),  globals);
					}
					else rframe= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
				break;
}
    		// Failed argument match: if exp is EmptyMarkSymbol the call yields the empty stream,
    		// and any other symbol is returned as the result. A non-symbol exp raises
    		// UnknownErrorException, whose message is exp's text, or the fixed message when exp is
    		// null.
    		if(rframe==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if(exp==Symbols.EmptyMarkSymbol) ret=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(
					exp is SymbolAtom)
						ret= exp;
    			else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());   
			return ret;
		}
	}
    /// <summary>
    /// Type constructor whose instance is bound under the relation's functor by DeclareRelation and
    /// under TypeNameSymbol by its own constructor. It keeps the env and globals that its closures
    /// are built in.
    /// </summary>
    public class RelationConstructor : TypeConstructor {
    	/// <summary>
    	/// Declares TypeNameSymbol in env, then binds functor to a new constructor, whose
    	/// constructor also defines TypeNameSymbol in the same env. The returned value is the
    	/// result of that defineVariable.
    	/// </summary>
    	public static Flowable DeclareRelation(SymbolAtom functor, Environment env, Globals globals){
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new
					 RelationConstructor(env, globals));

		}
		
    	
		/// <summary>
		/// InitializeStorage is forced first, so ListSymbol starts at nil and CoreSymbol (closure
		/// 0) exists before ApplySymbol (closure 1) and ClosureSymbol (closure 2) are defined.
		/// ifmethod label 2078 later calls ApplySymbol's closure to refill ListSymbol.
		/// </summary>
		public override void execbody(Environment env, Globals globals){
			
			InitializeStorage(env, globals).forceAllSolutions();
			env.defineVariable(Symbols.ApplySymbol, new
			RelationClosure(1, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new
			RelationClosure(2, env, globals));
			
		}
    	
		public Flowable InitializeStorage(Environment env, Globals globals){
			
			((Sexp)env.defineVariable(Symbols.ListSymbol, Compound.nil)).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new
			RelationClosure(0, env, globals));	
		}
    	
    	/// <summary>
    	/// Only two-element forms match: (a b) gives a frame with FirstSymbol bound to a and
    	/// TailSymbol bound to b, the same symbols the closures look up, while (a) or (a b c) gives
    	/// the empty stream.
    	/// </summary>
    	public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame rframe =PairFrame.nil;


			if (exp.Length() == 2) {
				rframe = rframe.addBinding(new Binding(Symbols.FirstSymbol, (Flowable)exp.car));

				exp = exp.cdr;

				rframe = rframe.addBinding(new Binding(Symbols.TailSymbol, (Flowable)exp.car));

				exp = exp.cdr;


				return rframe;
			}
			else return
			Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
    	
    	
		/// <summary>
		/// Stores env and globals, sets type to TypeNameSymbol and binds TypeNameSymbol in e to
		/// this instance.
		/// </summary>
		public RelationConstructor(Environment e, Globals g)
				: base(Symbols.RestSymbol) {
			env=e;
			globals=g;
			type=Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this);
			
		}
		

	}
}
