/*
 * Rewrites an argument list with one of four rules: apply picks the rule by closureid, matches
 * args against that rule's pattern, and builds a new expression from the bindings. Each Match
 * method extends a Frame with addBinding and returns it as a Flowable, or returns
 * KStream.theEmptyStream when the pattern fails. Segment patterns scan split points in a loop and
 * defer the later split points to GenericPromise objects. Each Build or Expand method looks its
 * variables up in the closure environment adjoined with one match frame and assembles the call
 * with cross over consFunc and appendFunc. Deferred and mapped work comes back through call or
 * ifmethod, keyed by the integer labels created in this class.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// The env that apply and call adjoin match frames to is the one inherited from ClosureAtom and
	/// set by the constructor.
	/// </summary>
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Callback for the ifinternalfunction objects created in ExpandFirstElement and in case
		/// 3649, which carry labels 3650/3649 and 3648/3647 together with this closure and env.
		/// Together they form a two-level chain after z143859 is applied to (m43978). A label that
		/// is not listed returns null.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
			switch (label)
			{
				
				case 3649: 
					// Second level of the chain: applies z143859 to the one-element list (z143977)
					// and flatmaps its results into a new ifinternalfunction that carries 3648 and
					// 3647.
					__result = env.lookupVariable(Symbols.z143859).apply(env.lookupVariable(Symbols.z143977).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3648, 3647, this, env, globals));
					break;
				
				case 3650: 
					// Ends the chain with the value bound to z143555, unchanged.
					__result = env.lookupVariable(Symbols.z143555);
					break;
				
				case 3647: 
					// Goes on to segment expansion, which throws UnknownErrorException when its
					// sequence match yields nothing.
					__result = ExpandWithBinding(env, globals);
					break;
				
				case 3648: 
					// Builds m43840(m43840(z143555, m43850(m43816())), m43978). m43816 is applied
					// to an empty argument list, and each cross with consFunc chains the arguments
					// into a list that ends in nil.
					__result = env.lookupVariable(Symbols.m43840).apply(env.lookupVariable(Symbols.m43840).apply(env.lookupVariable(Symbols.z143555).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.m43816).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43978).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					break;
				}
			return __result;
		}
		
		/// <summary>
		/// Pattern for closureid 3: a leading segment m43978 of any length, then exactly two
		/// elements. The first is bound to m43818, and the second must be a functor expression
		/// headed by m43816, whose argument list becomes z143985. Matching starts from the empty
		/// PairFrame.nil, with the segment start and the scan position both at the head of exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchSegmentSequence(exp, exp, bindings, env, globals);
		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame from before the segment binding, so that a retried split binds
			// m43978 afresh instead of stacking a second binding on top of this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeCache = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultCache;
			// The segment runs from iseg up to, but not including, exp, so it starts empty. The
			// frame holds this same object, so each setEnd below lengthens the bound segment in
			// place.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43978, seg));
			// Tries each split point in turn. Example: for (a b c), split 0 leaves three elements
			// and MatchFirstElement fails. Split 1 binds m43978 to (a) and m43818 to b, and checks
			// c as the functor expression.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((resultCache = MatchFirstElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// On the first success the later split points are not computed. The
					// GenericPromise with label 5 resumes at exp.cdr through call, and interleave
					// merges those alternatives with this result.
					return resultCache.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, iseg, cframeCache, env, globals}));
				}
				
				// Moves the split one element to the right and extends the bound segment to cover
				// the element just skipped.
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so this call returns the empty stream.
			return MatchFirstElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exp has exactly two elements: it binds the first to m43818 and passes
		/// the second to MatchFunctorExpression. An empty list, a one-element list, or one of three
		/// or more elements gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43818, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from wfeFunctorCheckExpression with m43816 means no match. Otherwise the
			// result is cast to Compound, and its cdr (everything after the head) is matched as
			// the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
			{
				return MatchCdrList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds the whole argument list as one segment, with no further checks on its
			// elements.
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z143985 to a segment that runs from exp to nil. Example: (x y) gives the
			// segment (x y), and an empty list gives an empty segment. The frame itself is
			// returned as the single match.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143985, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Rewrite for closureid 3, run in an environment that holds one match frame. z143961 is
		/// applied to the list (m43850(), m43978, z143985). The one-element list (m43818) is joined
		/// onto that result with appendFunc, and z143981 is applied to the combined list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.z143981).apply(env.lookupVariable(Symbols.z143961).apply(env.lookupVariable(Symbols.m43850).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43978).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z143985).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(Symbols.m43818).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Pattern for closureid 2: exactly three elements, bound in order to z143555, m43978 and
		/// z143977. Any other length fails. Example: (p q r) gives z143555=p, m43978=q, z143977=r.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreePartForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143555, exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43978, exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143977, exp.car));
				exp = exp.cdr;
				return bindings;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rewrite for closureid 2: applies z143859 to the one-element list (m43978) and flatmaps
		/// the results into an ifinternalfunction with labels 3650 and 3649. ifmethod handles those
		/// labels, which starts the chain described there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.z143859).apply(env.lookupVariable(Symbols.m43978).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3650, 3649, this, env, globals));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the two-element list (z143977, m43978). Its head is the candidate passed to
			// ExpandSequence.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable perm = env.lookupVariable(Symbols.z143977).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43978).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = ExpandSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) perm.getHead(), env, globals);
			if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream == matched)
			{
				// No way to split the head into two non-empty segments, so expansion cannot go on
				// and UnknownErrorException is raised.
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Out of the language");
			}
			
			// When perm is a single-element stream, the first match frame is expanded directly.
			// Otherwise every element of perm goes through call label 4, which redoes the
			// ExpandSequence match for that element and expands its first frame.
			if (perm.isSingletonStream())
			{
				return ExpandBinding(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matched.getHead()), globals);
			}
			else
			{
				return perm.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{env, globals}));
			}
		}
		
		/// <summary>
		/// Builds z143961(m43840(z143555, m43850(m43816(z143969), m43974)), m43850(z143973),
		/// m43850(m43968)). z143969, z143973 and m43968 are joined with appendFunc, and z143555 and
		/// m43974 with consFunc.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.z143961).apply(env.lookupVariable(Symbols.m43840).apply(env.lookupVariable(Symbols.z143555).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143969).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43974).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z143973).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.m43968).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Matches a list whose first two items are non-empty SegmentAtoms, with nothing after
		/// them. The first segment splits into z143969 (its first element) and m43968 (the rest).
		/// The second segment, through call label 3 and MatchSingleSegment, splits into m43974 and
		/// z143973. Example: segments (x y) and (u) give z143969=x, m43968=(y), m43974=u,
		/// z143973=(). An empty list, a non-segment or an empty segment yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each frame from the first segment reaches call label 3 as arg, together with the
				// remaining list exp.cdr, env and globals.
				return MatchSegmentAtomValue(exp.car, bindings, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one element may remain after the first segment; zero or two or more fail.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentAtom(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Anything that is not a SegmentAtom fails. For a segment, its segmentValue list is
			// matched element by element.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchSegmentHead(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-empty segment binds its first element to m43974. The rest of the list is
				// bound next.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43974, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindTail(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds z143973 to the remainder after the head, as a segment that ends at nil, and
			// returns the completed frame as the single match.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143973, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same check as MatchSegmentAtom, but used for the first segment of ExpandSequence,
			// which binds z143969 and m43968 instead.
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return MatchHeadBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-empty segment binds its first element to z143969. An empty one fails the
				// whole ExpandSequence match.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143969, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds m43968 to everything after z143969, as a segment that ends at nil. This frame
			// is what call label 3 later extends.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43968, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Pattern for closureid 1: the first element binds m43818, then comes a segment m43944 of
		/// any length, then a final functor expression headed by m43816 with exactly two arguments
		/// of type m43824. Example: (a b c d) gives m43818=a and m43944=(b c), and d is checked as
		/// the functor expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43818, exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty argument list fails before any scan.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return MatchElementSequence(exp, exp, bindings, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same split-point scan as MatchSegmentSequence, here with segment m43944 and retry
			// label 1. Only the split that leaves exactly one element can succeed.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeCache = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultCache;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43944, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((resultCache = MatchLastElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Defers the remaining split points to call label 1, which rebuilds the
					// segment from the saved frame.
					return resultCache.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, cframeCache, env, globals}));
				}
				
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// exp is nil here, so MatchLastElement returns the empty stream.
			return MatchLastElement(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one element must remain, and it must be the functor expression.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorElement(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Uses the same wfeFunctorCheckExpression test with m43816 as MatchFunctorExpression,
			// but hands the arguments to MatchTwoVariables.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
			{
				return MatchTwoVariables(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires exactly two arguments, each accepted by AMHelper.isType with m43824. They
			// bind z143817 and z143819 in order. The first failed check returns theEmptyStream,
			// which drops any partial binding.
			if (exp.Length() == 2)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m43824, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143817, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m43824, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143819, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				// Returns the extended frame as the single match result.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTwoVariableRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rewrite for closureid 1: m43942(m43816(z143817), m43818, m43816(z143819), followed
			// by the m43944 segment joined with appendFunc).
			return env.lookupVariable(Symbols.m43942).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43818).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43944).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Pattern for closureid 0: exactly five elements. The first four bind z143933, m43934,
		/// z143935 and m43820 in order, and the fifth goes through MatchFunctorForm. Example: (a b
		/// c d e) binds a through d and checks e. Fewer or more than five elements fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourPartForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143933, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43934, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143935, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m43820, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// The fifth element must also be the last one.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorForm(exp.car, bindings, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same functor check as MatchFunctorElement; on success the arguments go to
			// MatchTwoVariableForm.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
			{
				return MatchTwoVariableForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoVariableForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same checks as MatchTwoVariables: exactly two arguments of type m43824, bound to
			// z143817 and z143819.
			if (exp.Length() == 2)
			{
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m43824, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143817, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.m43824, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z143819, exp.car));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFourPartRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Rewrite for closureid 0: z143931(m43816(z143817), z143933, m43934, z143935,
			// m43816(z143819), m43820). The four plain elements keep their input order, and the
			// two functor arguments, each wrapped by m43816, go first and fifth.
			return env.lookupVariable(Symbols.z143931).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z143933).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43934).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.z143935).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(Symbols.m43820).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals);
		}
		
		/// <summary>
		/// Selects which of the four rules apply runs and is set once by the constructor. Values
		/// other than 0 to 3 match no case in apply.
		/// </summary>
		private int closureid = 0;
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation for the GenericInternalFunction and GenericPromise objects built here.
		/// state is the object[] captured at construction, and arg is the value being mapped.
		/// Labels 0, 2 and 6 build one rewrite per match frame for closureid 0, 1 and 3. Labels 1
		/// and 5 resume a segment scan one position further. Label 3 continues ExpandSequence with
		/// the second segment, and label 4 expands one element of perm.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
			switch (label)
			{
				
				case 0: 
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult, a field shared by every caller, and is read
					// back in the very next statement.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					__result = BuildFourPartRewrite(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 1: 
					// Restarts the scan at the saved position's cdr, with the saved start and the
					// frame from before the segment binding, so the m43944 segment is rebuilt one
					// element longer.
					__result = MatchElementSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 2: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					__result = BuildTwoVariableRewrite(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 3: 
					// arg is the frame produced from the first segment, and state[0] is the list
					// after that segment.
					__result = MatchSingleSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 4: 
					// Redoes the ExpandSequence match for this element of perm and expands using
					// its first frame.
					__result = ExpandBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ExpandSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]).getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
					break;
				
				case 5: 
					// Same resumption as label 1, for the m43978 scan of closureid 3.
					__result = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 6: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					__result = BuildAppendTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
			return __result;
		}
		
		/// <summary>
		/// args is the argument list to rewrite, and exp is compared by reference with
		/// Symbols.z143575. When exp is that symbol, every match frame is rewritten through
		/// flatmap; otherwise only the first frame is used. Example: if two splits succeed and exp
		/// is z143575, the result holds two rewrites, one per frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
			// aux stays null for a closureid outside 0 to 3, so neither the success path nor the
			// failure path runs and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux = null;
			
			switch (closureid)
			{
				
				case 3: 
					aux = MatchExpression(args, env, globals);
					if (aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The else branch defers each frame to call label 6, which captures only
						// globals, because env is read from the closure itself.
						if (exp != Symbols.z143575){__result = BuildAppendTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux.getHead()), globals);} else {__result = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{globals}));};
					}
					

					break;
				
				case 2: 
					aux = MatchThreePartForm(args, env, globals);
					if (aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Rule 2 never looks at exp. It always expands the first frame, and
						// ExpandFirstElement's chain does any branching.
						__result = ExpandFirstElement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux.getHead()), globals);
					}
					

					break;
				
				case 1: 
					aux = MatchPairedElements(args, env, globals);
					if (aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.z143575){__result = BuildTwoVariableRewrite(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux.getHead()), globals);} else {__result = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));};
					}
					

					break;
				
				case 0: 
					aux = MatchFourPartForm(args, env, globals);
					if (aux != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != Symbols.z143575){__result = BuildFourPartRewrite(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) aux.getHead()), globals);} else {__result = aux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));};
					}
					

					break;
				}
			
			// No match: with z143575 the result is an empty stream, a SymbolAtom exp is returned
			// as it is, and anything else raises UnknownErrorException carrying exp's text, or
			// "Out of the language" when exp is null.
			if (aux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.z143575)
				{
					__result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					__result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
				
			}
			
			return __result;
		}
	}
}
