/*
 * Runs the body of a type declaration that carries an Implements segment. TypeDeclaration.match
 * binds the whole argument list as the segment Implements. execbody then maps PrimitiveClosure 0
 * over that segment and defines Trans as PrimitiveClosure 1. Closure 1 builds a PercentImplements
 * form from Implements, stores it in Result and maps closure 2 over the form's items. Closure 2
 * computes a CompleteNameContrated value and looks it up in SealedClasses. It then passes the
 * outcome through ifinternalfunction using label pairs that ifmethod handles. Each closure binds
 * its single argument in a fresh frame adjoined to the environment it captured.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot_norrerex
{
	public class PrimitiveInitializer
	{
		/// <summary>
		/// The body is empty, so calling this defines nothing in env.
		/// </summary>
		public static void  initializeprimitives(Environment env)
		{
		}
	}
	
	/// <summary>
	/// A closure whose behaviour is chosen by an integer id rather than by a separate subclass per
	/// primitive.
	/// </summary>
	public class PrimitiveClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. The ids used in this code are 0 (ExpandTemplate), 1
		/// (ExecuteClause) and 2 (ProcessArguments).
		/// </summary>
		private int closureid;
		
		public PrimitiveClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Every branch follows the same steps: bind one argument into a frame, adjoin that frame
		/// to the captured env, and run the body in the extended environment. For example, closure
		/// 2 applied to (x) binds Ref to x before ProcessArguments runs.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable subst = null;
			switch (closureid)
			{
				
				case 2: 
					subst = BindSingleVariable(args, env, globals);
					if (subst != KStream.theEmptyStream)
						result = ProcessArguments(env.adjoin((Frame) subst.getHead()), globals);
					break;
				
				case 1: 
					subst = BindSingleArgument(args, env, globals);
					if (subst != KStream.theEmptyStream)
						result = ExecuteClause(env.adjoin((Frame) subst.getHead()), globals);
					break;
				
				case 0: 
					subst = BindSingleValue(args, env, globals);
					if (subst != KStream.theEmptyStream)
						result = ExpandTemplate(env.adjoin((Frame) subst.getHead()), globals);
					break;
				}
			// This runs when the argument list did not have exactly one element. A CallXOperator
			// exp yields the empty stream, and a symbol exp is returned unchanged. Anything else
			// throws, with null reported as "Out of the language".
			if (subst == KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
		
		/// <summary>
		/// The labels 653/654 and 655/656 are the pairs that ProcessArguments hands to
		/// ifinternalfunction. Labels 653, 654 and 655 return constants, and only 656 has side
		/// effects.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 655: 
					result = Globals.TRUE;
					break;
				
				// Builds a list of LogmNotInheritableClass1147 followed by GetRightSide of
				// CompleteNameContrated. It passes that list to PrintWarning, then invokes
				// AddPreStats on StatementsControl with the warning's result.
				case 656: 
					result = 
						MUtils.theexecuting(
						new Compound(SymbolNames.AddPreStats, Compound.nil),
						env.lookupVariable(SymbolNames.StatementsControl)).apply(
							env.lookupVariable(SymbolNames.PrintWarning).apply(
							env.lookupVariable(SymbolNames.LogmNotInheritableClass1147).cross((InternalFunction) Compound.consFunc, 
							env.lookupVariable(SymbolNames.GetRightSide).apply(
							env.lookupVariable(SymbolNames.CompleteNameContrated).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
								, null, globals)
								.cross((InternalFunction) Compound.consFunc, 
							(Flowable) Compound.nil)), null, globals)
								.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)
								, null, globals);
					break;
				
				case 653: 
					result = Globals.TRUE;
					break;
				
				case 654: 
					result = Globals.FALSE;
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list, binding Tl to that element. Both () and (a b) give
		/// the empty stream, which sends apply to its fallback.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Tl, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The order matters. DispatchClause reads the head of Result, so Result must be defined
		/// first. The setVariable in ProcessArguments updates the CompleteNameContrated binding
		/// that is made here.
		/// </summary>
		public Flowable ExecuteClause(Environment env, Globals globals)
		{
			// forceAllSolutions evaluates the stream now, so the definition exists before the next
			// steps read it.
			env.defineVariable(SymbolNames.Result, ResolveSegmentItems(env, globals)).forceAllSolutions();
			
			env.defineVariable(SymbolNames.CompleteNameContrated, KnownNames.EmptyString).forceAllSolutions();
			
			DispatchClause(env, globals).forceAllSolutions();
			
			return env.lookupVariable(SymbolNames.Result);
		}
		
		/// <summary>
		/// Result is expected to hold a PercentImplements form, as ResolveSegmentItems builds it.
		/// When it does, its items are bound as Imps and closure 2 runs once per item through
		/// MapSegment.
		/// </summary>
		public Flowable DispatchClause(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.Result).getHead();
			Flowable subst = null;
			Frame cframe = PairFrame.nil;
			
			if ((subst = MatchFunctorExpression(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) subst.getHead());
				return env.lookupVariable(SymbolNames.MapSegment).apply(new 
					PrimitiveClosure(2, env, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolNames.Imps).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else if ((subst = PassThroughFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// PassThroughFrame returns the frame it was given, so any Result that is not a
				// PercentImplements form ends here with nil.
				env = env.adjoin((Frame) subst.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Works like BindSingleArgument, but binds the single element to Ref.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Ref, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Sets CompleteNameContrated to TempPatchContract applied to Ref. It then tests whether
		/// Gethash finds that name in SealedClasses, with Null applied to the lookup result. That
		/// outcome flows through two flatmaps that carry the 654/653 and 656/655 label pairs.
		/// </summary>
		public Flowable ProcessArguments(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.CompleteNameContrated, 
				env.lookupVariable(SymbolNames.TempPatchContract).apply(env.lookupVariable(SymbolNames.Ref).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals)).forceAllSolutions();
			
			return env.lookupVariable(SymbolNames.Null).apply(
				env.lookupVariable(SymbolNames.Gethash).apply(
				env.lookupVariable(SymbolNames.CompleteNameContrated).cross((InternalFunction) Compound.consFunc, 
				env.lookupVariable(SymbolNames.SealedClasses).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, 
					(Flowable) Compound.nil), null, globals).flatmap(new ifinternalfunction(654, 653, this, env, globals)).flatmap(new ifinternalfunction(656, 655, this, env, globals));
		}
		
		/// <summary>
		/// WfeHelper returns null unless exp is a form headed by PercentImplements. On a match,
		/// only the cdr is bound.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PercentImplements)) != null)
				return MatchCdrSegment(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchCdrSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds the entire list as Imps, so the match cannot fail once it is reached. The iseg
		/// argument is not read.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Imps, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// An empty Implements segment gives Segment applied to no arguments. Otherwise Arrow is
		/// applied to Imps, and its result list becomes the argument list of PercentImplements
		/// through appendFunc. For example, with Implements holding (A B), the result is
		/// PercentImplements applied to the items Arrow returns for (A B).
		/// </summary>
		public Flowable ResolveSegmentItems(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.Implements).getHead();
			Flowable subst = null;
			Frame cframe = PairFrame.nil;
			
			if ((subst = RequireEmptySegment(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) subst.getHead());
				return env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals);
			}
			else if ((subst = MatchSegmentAtom(expr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) subst.getHead());
				return env.lookupVariable(SymbolNames.PercentImplements).apply(
						env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Imps).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals)
								.cross((InternalFunction) Compound.appendFunc, 
							(Flowable) Compound.nil), null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Only a SegmentAtom matches. Its contents are rebound as Imps.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSegmentCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentCompound(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentCompound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Imps, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Returns the frame only for a SegmentAtom whose isEmpty is true. Every other expr yields
		/// the empty stream.
		/// </summary>
		public Flowable RequireEmptySegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr is SegmentAtom && ((SegmentAtom) expr).isEmpty()))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Works like BindSingleArgument, but binds the single element to Impl.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.Impl, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Invokes the SetContextClassification method on the Impl object, passing TypeName as its
		/// only argument.
		/// </summary>
		public Flowable ExpandTemplate(Environment env, Globals globals)
		{
			return 
				MUtils.theexecuting(
				new Compound(SymbolNames.SetContextClassification, Compound.nil),
				env.lookupVariable(SymbolNames.Impl)).apply(
					env.lookupVariable(SymbolNames.TypeName).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals);
		}
	}
	
	public class TypeDeclaration : TypeConstructor
	{
		/// <summary>
		/// VjImplements is declared as a type before the instance is built. The constructor also
		/// defines VjImplements, bound to the new instance.
		/// </summary>
		public static Flowable CreateTypeVariable(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.VjImplements);
			return env.defineVariable(functor, new TypeDeclaration(env, globals));
		}
		
		/// <summary>
		/// The forced map calls SetContextClassification on every Implements entry. Trans is
		/// defined only afterwards, so a later call to it builds Result from the same Implements
		/// segment.
		/// </summary>
		public override void  execbody(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.MapSegment).apply(new PrimitiveClosure(0, env, globals).cross((InternalFunction) Compound.consFunc, 
				env.lookupVariable(SymbolNames.Implements).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals)
				
				.forceAllSolutions();
			
			env.defineVariable(SymbolNames.Trans, new PrimitiveClosure(1, env, globals));
		}
		
		/// <summary>
		/// Binds the whole argument list, including an empty one, as the segment Implements.
		/// Matching therefore never fails here.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Implements, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Stores env and globals and fixes type to VjImplements. It also registers this instance
		/// under VjImplements in e.
		/// </summary>
		public TypeDeclaration(Environment e, Globals g) : base(SymbolNames.DollarDollarImplements)
		{
			env = e;
			globals = g;
			type = SymbolNames.VjImplements;
			e.defineVariable(SymbolNames.VjImplements, this);
		}
	}
}
