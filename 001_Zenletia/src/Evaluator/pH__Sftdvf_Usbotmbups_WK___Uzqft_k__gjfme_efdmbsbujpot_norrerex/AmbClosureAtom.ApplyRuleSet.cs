/*
 * Implements pattern-matching and rule steps as methods on a closure atom. Each method takes an
 * expression, a frame of bindings, an environment and globals. It returns KStream.theEmptyStream
 * for no match, or a Frame or stream of further solutions. Matchers hand the growing frame along:
 * a list scan looks for a last element of the FieldDecl form and binds the elements before it as a
 * segment. The guarded steps adjoin a match frame to the environment, run a schema matcher over
 * the head of Exp, and keep the frame unless that gives FALSE. Deferred alternatives are held in
 * promise and function objects that carry this closure, a number and the state needed to continue.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	
	public partial class AmbClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Runs two steps in order. First it executes the compound (AddPreStats) against the value
		/// of StatementsControl, applies the result to the assembled argument list and forces every
		/// solution for its effects. The nested cross calls with consFunc build each argument list
		/// element by element, ending in nil. A new closure of this class over env is passed to the
		/// MapSegment call together with the value of FieldDecls. Second it stores a new
		/// NewModifiers value and returns what setVariable returns.
		/// </summary>
		public Flowable ApplyRuleSet(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(SymbolRegistry.AddPreStatsSymbol,Compound.nil),env.lookupVariable(SymbolRegistry.StatementsControlSymbol)).apply(env.lookupVariable(SymbolRegistry.PrintWarningSymbol).apply(env.lookupVariable(SymbolRegistry.LogDeclChanged1003Symbol).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(((Sexp)new AmbClosureAtom(10,env,globals)).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolRegistry.FieldDeclsSymbol).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.appendFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
			// The new NewModifiers value is SegmentMinus applied to the old value and to Segment
			// of Final's result for an empty argument list.
			return env.setVariable(SymbolRegistry.NewModifiersSymbol,env.lookupVariable(SymbolRegistry.SegmentMinusSymbol).apply(env.lookupVariable(SymbolRegistry.NewModifiersSymbol).cross((InternalFunction)Compound.consFunc,env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.FinalSymbol).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals));
		}
		/// <summary>
		/// Succeeds only on a one-element list. For example, (a) yields a fresh frame binding X to
		/// a, while () or (a b) yields the empty stream.
		/// </summary>
		public Flowable BindSingleton(Compound exp, Environment env, Globals globals)
		{
			Frame pnc = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				pnc=pnc.addBinding(new Binding(SymbolRegistry.XSymbol, exp.car));
				return pnc;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Executes the compound (Name) against the value of X and passes that result and a space
		/// to the StringAppend function, so the text ends with one space.
		/// </summary>
		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(MUtils.theexecuting(new Compound(SymbolRegistry.NameSymbol,Compound.nil),env.lookupVariable(SymbolRegistry.XSymbol)).cross((InternalFunction)Compound.consFunc,((Sexp)JavaTypeNames.Space).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals);
		}
		/// <summary>
		/// Only a SegmentAtom is accepted. Its list of elements is unwrapped and scanned as if it
		/// were a plain list.
		/// </summary>
		public Flowable MatchSegmentAtom3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
			{
				Compound iseg = ((SegmentAtom)exp).segmentValue();
				return MatchSegmentList2(iseg,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The list is passed as both the segment start and the scan cursor, so scanning begins
		/// with an empty segment.
		/// </summary>
		public Flowable MatchSegmentList2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound norig64 =exp;
			Compound iseg = exp;
			return MatchSegmentSequence2(norig64,iseg,cframe,env,globals);
		}
		/// <summary>
		/// Scans the tail positions of the list. Step3 is bound to one mutable SegmentAtom running
		/// from iseg up to the cursor, and its end is moved after each exp = exp.cdr.
		/// MatchSingleElement only succeeds on a one-element tail, so for (p q r) only the tail (r)
		/// can match, and then Step3 covers (p q).
		/// </summary>
		public Flowable MatchSegmentSequence2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame as it was before Step3 was bound is kept for the deferred continuation.
			Frame norig65=  cframe;
			Flowable kar = null;
			SegmentAtom segment6 = new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolRegistry.Step3Symbol, segment6));
			for (; exp != Compound.nil; exp = exp.cdr,segment6.setEnd(exp))
			{
				if((kar=MatchSingleElement(exp,cframe,env,globals))!=KStream.theEmptyStream)
				{
					Flowable fnr = kar;
					// The first solutions are returned at once. The scan state (cursor, start and
					// original frame) goes into promise 45 so that further solutions interleave
					// lazily.
					return fnr.interleave(new GenericPromise(this, 45, exp, iseg, norig65, env, globals));
				}
			}
			// This line is reached only when the cursor is nil, and MatchSingleElement on nil
			// returns the empty stream.
			return MatchSingleElement(exp,cframe,env,globals);
		}
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				return MatchFunctorArgs(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// When the helper returns non-null for the FieldDecl functor, its result is treated as a
		/// Compound whose cdr holds the arguments.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.FieldDeclSymbol))!=null){
				return MatchPairArguments(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly three arguments. For (n d t), Name is bound to n and Dims to d, and t
		/// is matched by MatchTerm. Fewer or more arguments give the empty stream.
		/// </summary>
		public Flowable MatchPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp!=Compound.nil)
			{
				cframe=cframe.addBinding(new Binding(SymbolRegistry.DimsSymbol, exp.car));
				exp=exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if(exp!=Compound.nil&&exp.cdr==Compound.nil)
			{
				return MatchTerm(exp.car,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The result of the type test is interleaved with promise 44, which holds the term and the
		/// frame as it was before the test.
		/// </summary>
		public Flowable MatchTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame norig66=  cframe;
			Flowable kar = null;
			kar = MatchIfType(exp,cframe,env,globals);
			return kar.interleave(new GenericPromise(this, 44, exp, norig66, env, globals));
		}
		public Flowable MatchWithFallback(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAndExpand(exp,cframe,env,globals);
		}
		/// <summary>
		/// Keeps the frame unchanged when the expression has the VjConstant type, and otherwise
		/// fails.
		/// </summary>
		public Flowable MatchIfType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!AMHelper.isType(SymbolRegistry.VjConstantSymbol,exp,env,globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Works as negation: any successful match against the Call form rejects the expression.
		/// Otherwise the unchanged frame is flat-mapped through function 43.
		/// </summary>
		public Flowable MatchAndExpand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable forg58 = null;
			if(MatchFunctorSegment(exp,cframe,env,globals)!=KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Frame norig82=  cframe;
				forg58=norig82;
				Flowable fnr = forg58;
				return fnr.flatmap(new GenericInternalFunction(this, 43, exp, env, globals));
			}
		}
		public Flowable MatchGuarded(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckMatchResult(MatchExpectedValue(exp,cframe,env,globals),env,globals);
		}
		public Flowable MatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandMatchResult(BindCurrentExpression(exp,cframe,env,globals),env,globals);
		}
		/// <summary>
		/// Requires a non-empty matchresult to be a Frame, because it is cast and adjoined to env.
		/// A single result keeps matchresult unless it is the Globals.FALSE object, compared by
		/// reference. Several results are each flat-mapped through function 41, which carries
		/// matchresult.
		/// </summary>
		public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable forg59 = null;
				Environment prgb17 = env.adjoin((Frame)matchresult);
				forg59=ExpandIfRules(prgb17,globals);
				if(forg59==KStream.theEmptyStream)
				{
					forg59=KStream.theEmptyStream;
				}
				else
				{
					if(forg59.isSingletonStream())
					{
						if(forg59!=Globals.FALSE)
						{
							forg59=matchresult;
						}
						else
						{
							forg59=KStream.theEmptyStream;
						}
					}
					else
					{
						Flowable forg60=  forg59;
						Flowable fnr = forg60;
						forg59=fnr.flatmap(new GenericInternalFunction(this, 41, matchresult));
					}
				}
				return forg59;
			}
		}
		public Flowable ExpandIfRules(Environment env, Globals globals)
		{
			return TryMatchArgs(env,globals).flatmap(new ifinternalfunction(776, 775, this,env,globals));
		}
		/// <summary>
		/// Compares the first value bound to Exp with exp using equalp. It assumes Exp is already
		/// bound in cframe.
		/// </summary>
		public Flowable MatchExpectedValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!cframe.getBinding(SymbolRegistry.ExpSymbol).firstValue().equalp(exp))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Gives TRUE when the TypeCheckMatcher schema match over the head of Exp, followed by the
		/// ExpSearch step, yields any solution. Otherwise the fallback branch gives FALSE whatever
		/// PassThroughFrame returns.
		/// </summary>
		public Flowable TryMatchArgs(Environment env, Globals globals)
		{
			Sexp vhead = env.lookupVariable(SymbolRegistry.ExpSymbol).getHead();
			Flowable forg61 = null;
			Frame pnc = PairFrame.nil;
			if((forg61=new MatchSchArgs().apply(new SchMatcherFuncList(new AmbClosureAtom.TypeCheckMatcher(), null),vhead,pnc,env,globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.ExpSearchSymbol, new SchMatcherFuncList(new AmbClosureAtom.TypeCheckMatcher(), null), vhead, env)))!=KStream.theEmptyStream)
			{
				// env is a local parameter here, so the adjoined environment is not seen by the
				// caller.
				env=env.adjoin((Frame)forg61.getHead());
				return Globals.TRUE;
			}
			else
			{
				if((forg61=PassThroughFrame(vhead,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin((Frame)forg61.getHead());
					return Globals.FALSE;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Follows the same accept rules as CheckMatchResult, but checks with the ListTypeMatcher
		/// and flat-maps several results through function 40.
		/// </summary>
		public Flowable ExpandMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable forg62 = null;
				Environment prgb18 = env.adjoin((Frame)matchresult);
				forg62=ExpandWithSimpleArgs(prgb18,globals);
				if(forg62==KStream.theEmptyStream)
				{
					forg62=KStream.theEmptyStream;
				}
				else
				{
					if(forg62.isSingletonStream())
					{
						if(forg62!=Globals.FALSE)
						{
							forg62=matchresult;
						}
						else
						{
							forg62=KStream.theEmptyStream;
						}
					}
					else
					{
						Flowable forg63=  forg62;
						Flowable fnr = forg63;
						forg62=fnr.flatmap(new GenericInternalFunction(this, 40, matchresult));
					}
				}
				return forg62;
			}
		}
		public Flowable ExpandWithSimpleArgs(Environment env, Globals globals)
		{
			return TryMatchArgsSimple(env,globals);
		}
		/// <summary>
		/// Always succeeds, binding Exp to the whole expression so that the later schema match can
		/// read its head.
		/// </summary>
		public Flowable BindCurrentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolRegistry.ExpSymbol, exp));
			return cframe;
		}
		/// <summary>
		/// Works like TryMatchArgs but uses ListTypeMatcher. Both fallback branches give FALSE.
		/// </summary>
		public Flowable TryMatchArgsSimple(Environment env, Globals globals)
		{
			Sexp vhead = env.lookupVariable(SymbolRegistry.ExpSymbol).getHead();
			Flowable forg64 = null;
			Frame pnc = PairFrame.nil;
			if((forg64=new MatchSchArgs().apply(new SchMatcherFuncList(new AmbClosureAtom.ListTypeMatcher(), null),vhead,pnc,env,globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.ExpSearchSymbol, new SchMatcherFuncList(new AmbClosureAtom.ListTypeMatcher(), null), vhead, env)))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)forg64.getHead());
				return Globals.TRUE;
			}
			else
			{
				if((forg64=KeepFrame(vhead,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
				{
					env=env.adjoin((Frame)forg64.getHead());
					return Globals.FALSE;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds for any Call form whatever its arguments, because BindSegmentAtom never fails.
		/// </summary>
		public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.CallSymbol))!=null){
				return MatchFunctorSegmentList(((Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound norig67=  exp;
			Compound iseg = exp;
			return BindSegmentAtom(norig67,iseg,cframe,env,globals);
		}
		/// <summary>
		/// Step4 is bound to a segment from exp to nil, so it spans every remaining argument.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe=cframe.addBinding(new Binding(SymbolRegistry.Step4Symbol,new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
	}
}
