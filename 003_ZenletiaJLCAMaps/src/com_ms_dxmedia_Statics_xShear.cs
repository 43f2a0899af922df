/*
 * Implements a closure that matches its argument list against the pattern under xxxx.z166705,
 * takes the first value bound there and tests it against nine ordered alternatives, running the
 * body of the first that matches. Each alternative is a chain of small steps. A functor check
 * comes first, then binders that add one entry each to a Frame, then guard wrappers that evaluate
 * a condition in the environment extended by that frame and keep the frame only for non-FALSE
 * results. When a step can yield several frames, or a guard several values, the work continues
 * lazily: flatmap receives a GenericInternalFunction, which comes back into call with an integer
 * label and an object array of saved state. Frames are passed along as return values and
 * parameters rather than stored in fields, so the only instance state is the environment given to
 * the constructor.
 */
using System.Collections.Generic;using System.Text;using System.Threading;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps{

		/// <summary>
		/// All matching state moves through parameters, return values and GenericInternalFunction
		/// state arrays; the only stored state is the Environment handed to ClosureAtom by the
		/// constructor.
		/// </summary>
		public class com_ms_dxmedia_Statics_xShear : ClosureAtom 
		{
			/// <summary>
			/// Passes the defining environment to ClosureAtom; apply later reads it as the env
			/// field when it matches incoming arguments.
			/// </summary>
			public com_ms_dxmedia_Statics_xShear(Environment env)
				: base(env)
			{
			}

			/// <summary>
			/// Entry point when the closure is called. The args list is matched against the pattern
			/// stored under xxxx.z166705 in the closure's own env, and the environment that results
			/// is handed to m77436, which does all the dispatching. The exp parameter is not
			/// consulted.
			/// </summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{Environment binding2 = null;

			// MUtils.mmpat pairs the actual args with the parameter pattern. Its result is the
			// only environment m77436 receives, so every later lookup, including xxxx.z166705
			// itself, resolves through it.
			binding2 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return m77436(binding2, globals);
			}
		/// <summary>
		/// Tries the nine alternatives in order, each starting from an empty frame; the first whose
		/// matcher gives anything other than KStream.theEmptyStream wins, and no later one is
		/// tried. Alternatives 1, 3, 5 and 7 need a form headed by xxxx.m66754 whose first element
		/// is a nested xxxx.m66778 pair; 2, 4, 6 and 8 need a form headed by xxxx.z166783. Shapes
		/// only overlap within pairs (1,3), (5,7), (2,4) and (6,8), and in each pair the guard
		/// built on xxxx.z166745 comes before the one built on xxxx.z167177, so it wins when both
		/// hold.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77436(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						// getHead takes only the first value bound under xxxx.z166705, so any
						// further values of that binding are never dispatched on.
						Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
						Flowable result = null;
						// PairFrame.nil is the starting frame for every matcher. A successful
						// matcher returns a frame, or a stream of frames, extended from it; a
						// failing one returns KStream.theEmptyStream. Each test below compares
						// against that object by reference.
						Frame emptyFrame = PairFrame.nil;
						// Alternative 1: (xxxx.m66754 (xxxx.m66778 a b) x y) with both x and y
						// passing guards built on xxxx.z166745. A match binds xxxx.z166775=a,
						// xxxx.z166751=b, xxxx.m67124=x and xxxx.z167125=y.
						if ((result = m77450(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
						{
							// Only the head of the match stream is adjoined. If several frames
							// match, for example because a guard yielded several non-FALSE values,
							// the body runs once, with the first frame.
							env = env.adjoin((Frame)result.getHead());
							return z177451(env, globals);
						}
						else if ((result = z177463(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
						{
							// Alternative 2 matched: (xxxx.z166783 x y) with x and y passing the
							// xxxx.z166745 guards. The frame is adjoined as in every branch, yet
							// this body only looks up xxxx.m66784 and calls it with Compound.nil.
							env = env.adjoin((Frame)result.getHead());
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
						}
						else if ((result = z177477(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
						{
							// Alternative 3 matched: the same three-element xxxx.m66754 shape as
							// alternative 1, but both guards compare against the no-argument
							// result of xxxx.z167177. It is reached for that shape only when x or
							// y failed the first guard.
							env = env.adjoin((Frame)result.getHead());
							return m77478(env, globals);
						}
						else if ((result = m77490(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
						{
							// Alternative 4 matched: (xxxx.z166783 x y) with xxxx.z167177 guards,
							// reached only when alternative 2's guards rejected the same shape.
							// The body is the same call as in alternative 2.
							env = env.adjoin((Frame)result.getHead());
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
						}
						else if ((result = z177499(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
						{
							// Alternative 5 matched: (xxxx.m66754 (xxxx.m66778 a b) x), a
							// two-element form. This time x is bound under xxxx.z166743 rather
							// than xxxx.m67124, and it passed the xxxx.z166745 guard.
							env = env.adjoin((Frame)result.getHead());
							return m77500(env, globals);
						}
						else if ((result = z177507(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
						{
							// Alternative 6 matched: (xxxx.z166783 x) with x bound under
							// xxxx.z166743 and passing the xxxx.z166745 guard. The body again
							// calls xxxx.m66784 with no arguments.
							env = env.adjoin((Frame)result.getHead());
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
						}
						else if ((result = m77516(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
						{
							// Alternative 7 matched: the two-element xxxx.m66754 shape of
							// alternative 5, with x passing the xxxx.z167177 guard instead.
							env = env.adjoin((Frame)result.getHead());
							return z177517(env, globals);
						}
						else if ((result = m77524(head, emptyFrame, env, globals)) != KStream.theEmptyStream)
						{
							// Alternative 8 matched: (xxxx.z166783 x) with the xxxx.z167177 guard.
							// The body is the same xxxx.m66784 call as alternatives 2, 4 and 6.
							env = env.adjoin((Frame)result.getHead());
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
						}
						else if ((result = z177525(head, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
						{
							// Alternative 9: z177525 applies no test to the head. It therefore
							// takes any head the eight earlier alternatives rejected, such as an
							// xxxx.m66754 form with four elements or a form with some other
							// functor, and the result is Compound.nil.
							env = env.adjoin((Frame)result.getHead());
							return Compound.nil;
						}
						else
							return Globals.FALSE;
					
		}
/// <summary>
/// Fallback matcher: it ignores expr, env and globals and passes cframe through unchanged, adding
/// no bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177525(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return cframe;
					
		}
/// <summary>
/// Matcher for alternative 8. A null from WfeHelper.wfeFunctorCheckExpression against xxxx.z166783
/// counts as no match; otherwise every element of the form after its functor goes to z177523.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77524(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
							return z177523(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Requires exactly one element after the functor: the list must be non-nil and its cdr nil. For
/// example, (f a) passes with a, while (f) and (f a b) both give KStream.theEmptyStream. The
/// element is bound by m77520 and then filtered by the guard wrapper m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177523(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil && exp.cdr == Compound.nil)
							return m77522(m77520(exp.car, cframe, env, globals), env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Guard wrapper; the other eleven methods with a matchresult parameter follow the same steps with
/// their own guard and label. The candidate frame is adjoined to env so the guard sees its
/// bindings. An empty guard result rejects the frame. A single value rejects it only if it is
/// Globals.FALSE, and otherwise the frame itself is returned. Several values are flatmapped through
/// label 19, which yields the frame once per non-FALSE value; guard values (t, FALSE, t) give the
/// frame twice.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77522(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							// The cast holds because matchresult is the single Frame returned by
							// the binder m77520, not a stream of frames.
							outresult = z177519(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 19, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard of alternative 8. It calls the function bound to xxxx.m66744 with two arguments: the value
/// bound to xxxx.z166743, and the result of calling xxxx.z167177 with no arguments. The argument
/// list is built from the right, each value crossed with Compound.consFunc onto a tail that ends in
/// Compound.nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177519(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder: adds xxxx.z166743 bound to the matched element and returns the frame as the only
/// candidate. This step has no failing case.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77520(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Body of alternative 7. forceAllSolutions makes each side call fully evaluate before the next
/// step starts. So xxxx.m66816, given xxxx.z166817, runs first; then xxxx.z171483, given the
/// xxxx.z166775 value from the nested pair; then the returned xxxx.m66766 call. That call takes two
/// arguments. The first comes from xxxx.z166821, passed to xxxx.m66732, then through three
/// xxxx.z166731 calls that add xxxxx.m66822, xxxxx.z166823 and xxxxx.m77518 in that order. The
/// second is xxxx.m66768 applied to xxxx.z166795 of the xxxx.z166743 value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177517(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77518.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Matcher for alternative 7. The head must be a form with functor xxxx.m66754; its elements after
/// the functor go to z177515.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77516(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
							return z177515(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Needs at least one element after the functor. The first must match m77510's nested pair, and
/// each frame from that is continued through label 18, which hands the rest of the list to m77508
/// using the env and globals saved in the state array. An empty list gives KStream.theEmptyStream
/// at once.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177515(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil)
						{Flowable matchresult = m77510(exp.car, cframe, env, globals);return matchresult.flatmap(
							new GenericInternalFunction(this , 18, exp.cdr, env, globals));}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Reached through label 18, with cframe already holding the nested-pair bindings. It demands
/// exactly one more element, binds it under xxxx.z166743 and filters with m77514. So (xxxx.m66754
/// (xxxx.m66778 a b) x) can end with a frame binding z166775=a, z166751=b and z166743=x, while a
/// third element makes this step fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77508(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil && exp.cdr == Compound.nil)
							return m77514(m77512(exp.car, cframe, env, globals), env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Guard wrapper for alternative 7, using z177511 and label 17; it follows the same steps as
/// m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77514(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = z177511(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 17, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard of alternative 7: xxxx.m66744 applied to the xxxx.z166743 value and the no-argument result
/// of xxxx.z167177. The text is the same as z177519, but here the env also carries the nested-pair
/// bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177511(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for the single trailing element of alternative 7, bound under xxxx.z166743.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77512(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Nested matcher for the first element in alternative 7. The element must be a form headed by
/// xxxx.m66778, and its arguments go to z177509.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77510(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
							return z177509(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Accepts exactly two arguments, checked with Length() on the whole list before anything is bound.
/// The first is bound under xxxx.z166775 and the second under xxxx.z166751. For example,
/// (xxxx.m66778 p q) binds z166775=p and z166751=q, while (xxxx.m66778 p) or three arguments give
/// KStream.theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177509(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp.Length() == 2)
						{
							cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
							exp = exp.cdr;
							cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
							exp = exp.cdr;
							return cframe;
						}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Matcher for alternative 6: a form with functor xxxx.z166783, whose remaining elements go to
/// m77506.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177507(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
							return m77506(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Requires exactly one element after the functor. It is bound under xxxx.z166743 by z177503 and
/// checked by the guard wrapper z177505; zero or two elements fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77506(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil && exp.cdr == Compound.nil)
							return z177505(z177503(exp.car, cframe, env, globals), env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Guard wrapper for alternative 6, using m77502 and label 16; it follows the same steps as m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177505(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = m77502(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 16, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard of alternative 6: xxxx.m66744 applied to the xxxx.z166743 value and to the result of
/// calling xxxx.z166745 with the single constant xxxxx.m67160. That constant is read straight from
/// xxxxx, not looked up in env, unlike the xxxx.z167177 form, which takes no argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77502(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for the single element of alternative 6, bound under xxxx.z166743.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177503(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Body of alternative 5. The steps are the same as z177517 except that the third constant added by
/// xxxx.z166731 is xxxxx.z177501. The xxxx.z166775 value given to xxxx.z171483 is always present
/// here, because the nested xxxx.m66778 pair that this alternative requires binds it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77500(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z177501.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Matcher for alternative 5: a form with functor xxxx.m66754, whose elements after the functor go
/// to m77498.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177499(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
							return m77498(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// The first element must match the nested pair in z177493. Each frame from that continues through
/// label 15 into z177491 with the remaining elements; an empty list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77498(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil)
						{Flowable matchresult = z177493(exp.car, cframe, env, globals);return matchresult.flatmap(
							new GenericInternalFunction(this , 15, exp.cdr, env, globals));}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Reached through label 15. It needs exactly one remaining element, binds it under xxxx.z166743
/// with z177495 and checks it with z177497. A three-element form fails here and is left for
/// alternatives 1 and 3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177491(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil && exp.cdr == Compound.nil)
							return z177497(z177495(exp.car, cframe, env, globals), env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Guard wrapper for alternative 5, using m77494 and label 14; it follows the same steps as m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177497(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = m77494(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 14, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard of alternative 5: xxxx.m66744 applied to the xxxx.z166743 value and to xxxx.z166745 called
/// with xxxxx.m67160. This is the same call as m77502.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77494(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for alternative 5's trailing element, bound under xxxx.z166743.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177495(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Nested matcher for alternative 5's first element, which must be a form headed by xxxx.m66778.
/// Its arguments go to m77492.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177493(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
							return m77492(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Two-argument binder for alternative 5. It binds the first argument under xxxx.z166775 and the
/// second under xxxx.z166751, and gives KStream.theEmptyStream for any other length.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77492(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp.Length() == 2)
						{
							cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
							exp = exp.cdr;
							cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
							exp = exp.cdr;
							return cframe;
						}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Matcher for alternative 4: a form with functor xxxx.z166783, whose elements after the functor go
/// to z177489.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77490(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
							return z177489(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Here the first element is bound directly under xxxx.m67124 by m77482 and guarded by m77484
/// before the match goes on. Each frame the guard keeps then starts its own label 13 continuation
/// into m77480 with the rest of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177489(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil)
						{Flowable matchresult = m77484(m77482(exp.car, cframe, env, globals), env, globals);return matchresult.flatmap(
							new GenericInternalFunction(this , 13, exp.cdr, env, globals));}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Reached through label 13. It needs exactly one more element, bound under xxxx.z167125 and
/// guarded by m77488. So (xxxx.z166783 x y) matches only when x passes m77484 and y passes m77488;
/// with three elements it fails here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77480(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil && exp.cdr == Compound.nil)
							return m77488(m77486(exp.car, cframe, env, globals), env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Guard wrapper for alternative 4's second element, using z177485 and label 12; it follows the
/// same steps as m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77488(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = z177485(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 12, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard on the xxxx.z167125 value: xxxx.m66744 applied to it and to the no-argument result of
/// xxxx.z167177.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177485(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for alternative 4's second element, bound under xxxx.z167125.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77486(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Guard wrapper for alternative 4's first element, using z177481 and label 11. Rejection here
/// stops the match before the second element is looked at.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77484(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = z177481(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 11, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard on the xxxx.m67124 value: xxxx.m66744 applied to it and to the no-argument result of
/// xxxx.z167177.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177481(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for alternative 4's first element, bound under xxxx.m67124.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77482(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Body of alternative 3. It makes the same two forced side calls, in the same order, as z177517;
/// the third constant is xxxxx.z177479. Its second argument to xxxx.m66766 has two values:
/// xxxx.m66768 receives xxxx.z166795 of the xxxx.m67124 value and xxxx.z166795 of the xxxx.z167125
/// value, in that order.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77478(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z177479.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Matcher for alternative 3: a form with functor xxxx.m66754, whose elements after the functor go
/// to m77476.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177477(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
							return m77476(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// The first element must match the nested pair in m77466; each frame from that continues through
/// label 10 into m77464 with the rest of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77476(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil)
						{Flowable matchresult = m77466(exp.car, cframe, env, globals);return matchresult.flatmap(
							new GenericInternalFunction(this , 10, exp.cdr, env, globals));}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Reached through label 10. It binds the next element under xxxx.m67124 and filters it with
/// z177471, then continues each kept frame through label 9 into z177467. If no element is left it
/// fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77464(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil)
						{Flowable matchresult = z177471(z177469(exp.car, cframe, env, globals), env, globals);return matchresult.flatmap(
							new GenericInternalFunction(this , 9, exp.cdr, env, globals));}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Reached through label 9. It needs exactly one final element, bound under xxxx.z167125 and
/// checked by z177475, which makes three elements after the functor in total.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177467(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil && exp.cdr == Compound.nil)
							return z177475(z177473(exp.car, cframe, env, globals), env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Guard wrapper for alternative 3's last element, using m77472 and label 8; it follows the same
/// steps as m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177475(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = m77472(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 8, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard on the xxxx.z167125 value, compared through xxxx.m66744 with the no-argument result of
/// xxxx.z167177.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77472(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for alternative 3's last element, bound under xxxx.z167125.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177473(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Guard wrapper for alternative 3's middle element, using m77468 and label 7. Its kept frames are
/// what the label 9 continuation in m77464 flatmaps over.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177471(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = m77468(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 7, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard on the xxxx.m67124 value, compared through xxxx.m66744 with the no-argument result of
/// xxxx.z167177.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77468(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for alternative 3's middle element, bound under xxxx.m67124.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177469(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Nested matcher for alternative 3's first element, which must be a form headed by xxxx.m66778.
/// Its arguments go to z177465.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77466(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
							return z177465(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Two-argument binder for alternative 3, binding xxxx.z166775 and then xxxx.z166751. Any other
/// length gives KStream.theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177465(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp.Length() == 2)
						{
							cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
							exp = exp.cdr;
							cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
							exp = exp.cdr;
							return cframe;
						}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Matcher for alternative 2: a form with functor xxxx.z166783, whose elements after the functor go
/// to m77462.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177463(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
							return m77462(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Binds the first element under xxxx.m67124 with z177455 and guards it with z177457. Each kept
/// frame goes through label 6 into z177453 with the remaining elements.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77462(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil)
						{Flowable matchresult = z177457(z177455(exp.car, cframe, env, globals), env, globals);return matchresult.flatmap(
							new GenericInternalFunction(this , 6, exp.cdr, env, globals));}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Reached through label 6. It needs exactly one more element, bound under xxxx.z167125 and guarded
/// by z177461. For example, (xxxx.z166783 x y) with both guards holding yields a frame binding
/// m67124=x and z167125=y.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177453(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil && exp.cdr == Compound.nil)
							return z177461(z177459(exp.car, cframe, env, globals), env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Guard wrapper for alternative 2's second element, using m77458 and label 5; it follows the same
/// steps as m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177461(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = m77458(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 5, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard on the xxxx.z167125 value: xxxx.m66744 applied to it and to xxxx.z166745 called with the
/// constant xxxxx.m67160.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77458(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for alternative 2's second element, bound under xxxx.z167125.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177459(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Guard wrapper for alternative 2's first element, using m77454 and label 4; it follows the same
/// steps as m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177457(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = m77454(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 4, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard on the xxxx.m67124 value: xxxx.m66744 applied to it and to xxxx.z166745 called with
/// xxxxx.m67160.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77454(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for alternative 2's first element, bound under xxxx.m67124.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177455(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Body of alternative 1. It runs the same forced calls to xxxx.m66816 and xxxx.z171483, and then
/// the same xxxx.m66766 call as m77478. The first argument again comes from xxxx.z166821 passed
/// through xxxx.m66732, with the three xxxx.z166731 calls adding xxxxx.m66822, xxxxx.z166823 and,
/// last, xxxxx.m77452. The second argument passes the xxxx.m67124 and xxxx.z167125 values, each
/// through xxxx.z166795, to xxxx.m66768.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177451(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77452.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Matcher for alternative 1: a form with functor xxxx.m66754, whose elements after the functor go
/// to z177449.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77450(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
							return z177449(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// The first element must match the nested pair in z177439; each frame from that continues through
/// label 3 into z177437 with the rest of the list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177449(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil)
						{Flowable matchresult = z177439(exp.car, cframe, env, globals);return matchresult.flatmap(
							new GenericInternalFunction(this , 3, exp.cdr, env, globals));}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Reached through label 3. It binds the next element under xxxx.m67124 with m77442 and guards it
/// with m77444, then passes each kept frame through label 2 into m77440.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177437(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil)
						{Flowable matchresult = m77444(m77442(exp.car, cframe, env, globals), env, globals);return matchresult.flatmap(
							new GenericInternalFunction(this , 2, exp.cdr, env, globals));}
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Reached through label 2; it needs exactly one final element, bound under xxxx.z167125 and
/// checked by m77448. Tracing (xxxx.m66754 (xxxx.m66778 a b) x y): z177439 binds z166775=a and
/// z166751=b, z177437 binds m67124=x, and this step binds z167125=y. A fourth element fails here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77440(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp != Compound.nil && exp.cdr == Compound.nil)
							return m77448(m77446(exp.car, cframe, env, globals), env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Guard wrapper for alternative 1's last element, using z177445 and label 1; it follows the same
/// steps as m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77448(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = z177445(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 1, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard on the xxxx.z167125 value: xxxx.m66744 applied to it and to xxxx.z166745 called with
/// xxxxx.m67160.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177445(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for alternative 1's last element, bound under xxxx.z167125.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77446(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Guard wrapper for alternative 1's middle element, using z177441 and label 0; it follows the same
/// steps as m77522.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77444(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (matchresult == KStream.theEmptyStream)
							return KStream.theEmptyStream;
						else
						{
							Flowable outresult = null;
							outresult = z177441(env.adjoin((Frame)matchresult), globals);
							if (outresult == KStream.theEmptyStream)
								outresult = KStream.theEmptyStream;
							else if (outresult.isSingletonStream())
								if (outresult != Globals.FALSE)
									outresult = matchresult;
								else
									outresult = KStream.theEmptyStream;
							else
								outresult = outresult.flatmap(
							new GenericInternalFunction(this , 0, matchresult));
							return outresult;
						}
					
		}
/// <summary>
/// Guard on the xxxx.m67124 value: xxxx.m66744 applied to it and to xxxx.z166745 called with
/// xxxxx.m67160.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177441(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					
		}
/// <summary>
/// Binder for alternative 1's middle element, bound under xxxx.m67124.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77442(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable)exp));
						return cframe;
					
		}
/// <summary>
/// Nested matcher for alternative 1's first element, which must be a form headed by xxxx.m66778.
/// Its arguments go to m77438.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z177439(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
							return m77438(((Compound)exp).cdr, cframe, env, globals);
						else
							return KStream.theEmptyStream;
					
		}
/// <summary>
/// Two-argument binder for alternative 1, binding xxxx.z166775 and then xxxx.z166751. Any other
/// length gives KStream.theEmptyStream, so alternative 1 fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m77438(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
						if (exp.Length() == 2)
						{
							cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable)exp.car));
							exp = exp.cdr;
							cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable)exp.car));
							exp = exp.cdr;
							return cframe;
						}
						else
							return KStream.theEmptyStream;
					
		}

		/// <summary>
		/// Continuation entry point reached from flatmap with the label each
		/// GenericInternalFunction was built with. Labels 2, 3, 6, 9, 10, 13, 15 and 18 carry state
		/// [remaining list, env, globals], and arg is one frame from the previous element. The
		/// other labels carry state [candidate frame], and arg is one guard value.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Label 0: one value of m77444's guard. A non-FALSE value passes the saved frame
				// on; FALSE returns the empty stream at once, so the break is skipped.
				case 0:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 1: one value of m77448's guard for alternative 1's last element, handled
				// like label 0.
				case 1:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 2: continues alternative 1 in m77440 with the list saved by z177437, using
				// the frame that already holds xxxx.m67124.
				case 2:
					result = m77440((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 3: continues alternative 1 in z177437 with the elements after the nested
				// pair, starting from the frame z177439 produced.
				case 3:
					result = z177437((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 4: one value of z177457's guard for alternative 2's first element.
				case 4:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 5: one value of z177461's guard for alternative 2's second element.
				case 5:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 6: continues alternative 2 in z177453 with the elements after the first.
				case 6:
					result = z177453((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 7: one value of z177471's guard for alternative 3's middle element.
				case 7:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 8: one value of z177475's guard for alternative 3's last element.
				case 8:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 9: continues alternative 3 in z177467 with its final element.
				case 9:
					result = z177467((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 10: continues alternative 3 in m77464 with the elements after the nested
				// pair.
				case 10:
					result = m77464((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 11: one value of m77484's guard for alternative 4's first element.
				case 11:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 12: one value of m77488's guard for alternative 4's second element.
				case 12:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 13: continues alternative 4 in m77480 with the elements after the first.
				case 13:
					result = m77480((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 14: one value of z177497's guard for alternative 5's trailing element.
				case 14:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 15: continues alternative 5 in z177491 with the elements after the nested
				// pair.
				case 15:
					result = z177491((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 16: one value of z177505's guard for alternative 6.
				case 16:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 17: one value of m77514's guard for alternative 7.
				case 17:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
				// Label 18: continues alternative 7 in m77508 with the elements after the nested
				// pair.
				case 18:
					result = m77508((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 19: one value of m77522's guard for alternative 8.
				case 19:
					if(arg != Globals.FALSE)
						result = (Flowable)state[0];
					else
						return KStream.theEmptyStream;

					break;
			}
			// Continuation labels return whatever their matcher produced, and guard labels return
			// the saved frame; a label outside 0 to 19 leaves result null.
			return result;
		}

	}

}
