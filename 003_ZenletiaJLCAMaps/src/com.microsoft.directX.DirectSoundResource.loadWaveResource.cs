/*
 * Implements a callable closure that binds its argument list into an environment and then rewrites
 * the bound expression according to which of four structural shapes it fits. apply builds the
 * environment through MUtils.mmpat and passes it to evaluate. evaluate reads the expression back,
 * tries matchPattern1 through matchPattern4 in that order, and falls back to matchAny. Each
 * matcher checks a functor with WfeHelper and exact argument counts, then returns either a frame
 * of bindings or KStream.theEmptyStream; nested matches are chained with flatmap through
 * continuations that come back via call. The winning frame is adjoined to the environment so each
 * branch body can look up the matched parts by name, and the first branch is continued through
 * ifmethod.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Microsoft.Win32;
    
	/// <summary>
	/// A closure atom whose logic is spread across evaluate, the matchers and two label
	/// dispatchers, call and ifmethod; runtime helper objects built with this and an integer label
	/// call back into those dispatchers.
	/// </summary>
	public class com_ms_directX_DirectSoundResource_loadWaveResource: ClosureAtom
	{
		/// <summary>
		/// Keeps env in the base class; apply reads it back as this.env, so the defining
		/// environment is the one the argument binding is built on.
		/// </summary>
		public com_ms_directX_DirectSoundResource_loadWaveResource(Environment env): base(env)
		{
		}
		
		/// <summary>
		/// The exp parameter is ignored, so the result depends only on args, the captured
		/// environment and globals. Binding and evaluation are split, so evaluate can be called on
		/// any environment that already binds z138399.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat binds args under z138399 on top of this.env; evaluate looks that symbol
			// up and depends on this binding being present.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399,args,this.env);
			return evaluate(env, globals);	
		}
		
		/// <summary>
		/// Returns the result of the first branch whose matcher does not return
		/// KStream.theEmptyStream. Every branch first adjoins the winning frame, so its body sees
		/// the matched parts as variables.
		/// </summary>
		public Flowable evaluate(Environment env, Globals globals)
		{
			// Only the head of the bound value is inspected by the matchers; anything after the
			// head is not looked at here.
			Sexp exp = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138399).getHead();
			Flowable texp = null;
			// Every matcher is given this same empty frame as its starting point, so the bindings
			// a branch sees come only from its own match.
			Frame frame = PairFrame.nil;
			
			// Order matters only between shapes that share a functor. Patterns 1 and 3 both need
			// m38418 with a z138415 first argument, but they need 3 and 2 further arguments.
			// Patterns 2 and 4 both need m38426, but they need 3 and 2 arguments. The exact Length
			// checks keep each pair disjoint.
			if ((texp = matchPattern1(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				// A match yields a stream of frames and only its first frame is adjoined, which
				// makes z138411, m38412, m38442, m38450 and m38912 resolvable below.
				env = env.adjoin((Frame)texp.getHead());
				// Calls m38464 with the list (value of z138411, result of z138465 called with no
				// arguments). Each element of the result is then flatmapped through an
				// ifinternalfunction carrying labels 82 and 81 and this environment, so the rest
				// of the work is in ifmethod. Argument lists throughout are built as
				// a.cross(consFunc, b.cross(consFunc, nil)), giving (a b).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38464).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138465).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).flatmap((InternalFunction)new ifinternalfunction(82, 81, (Ifable)this, env, globals));
			}
			else if ((texp = matchPattern2(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)texp.getHead());
				// Calls z138427 with five arguments: FALSE, m38428 applied to the results of
				// z138429 and m38430, the constant m39768, z138431 applied to three z138477
				// results, and z138403 applied to the constant m7352. The three z138477 calls take
				// m38442, m38450 and m38912 in that order. Each wraps its value with
				// MUtils.theexecuting and the one-element list (m38480), placed between a leading
				// call and a trailing value. The first call uses z138537 and m38634; the other two
				// use m38478 with z138403 of z139691 or of z122407.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138427).apply(
					((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38428).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138429).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38430).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
							(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
							((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m39768).cross((InternalFunction)Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138431).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138537).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38634).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))),
										(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
													env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z139691).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))),
											(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138477).apply(
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38478).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
													env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138479).apply(MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38480, (Compound)Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38912)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
														env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z122407).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))),
												(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))),
									(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m7352).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))))),
					(Flowable)null, globals);
			}
			else if ((texp = matchPattern3(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)texp.getHead());
				// Returns the value bound to m38498 as it is, without calling it; the pattern 3
				// bindings are adjoined but this branch does not read them.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38498);
			}
			else if ((texp = matchPattern4(exp, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)texp.getHead());
				// Calls m38510 with an empty argument list; m38442 and m38450 from pattern 4 are
				// adjoined but not read here.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38510).apply((Compound)Compound.nil, (Flowable)null, globals);
			}
			else if ((texp = matchAny(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchAny passes back the empty frame it was given, so adjoining adds no bindings
				// and the branch yields the empty compound.
				env = env.adjoin((Frame)texp.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Accepts any expression by returning the incoming frame unchanged; expr, env and globals
		/// are not read.
		/// </summary>
		public Flowable matchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Uses the same functor test as matchPattern2. WfeHelper gives null when exp lacks functor
		/// m38426; otherwise its result is cast to Compound, and its cdr is the argument list.
		/// </summary>
		public Flowable matchPattern4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
			{ 
				return bindPattern4Args(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly two arguments. For (f a b) the frame gains m38442=a and m38450=b, while
		/// one or three arguments give the empty stream.
		/// </summary>
		public Flowable bindPattern4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches an m38418 expression whose first argument is itself a z138415 expression and
		/// which has exactly two further arguments.
		/// </summary>
		public Flowable matchPattern3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
			{ 
				return matchPattern3Args(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list fails at once. Otherwise the first argument goes to
		/// matchPattern3Target, and each frame it yields is passed to call under label 1, together
		/// with the remaining arguments, env and globals saved in the state array.
		/// </summary>
		public Flowable matchPattern3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return matchPattern3Target(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals })
				);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs as the label 1 continuation, starting from the frame the target match produced, so
		/// these bindings add to z138411 and m38412. Exactly two remaining arguments become m38442
		/// and m38450.
		/// </summary>
		public Flowable bindPattern3Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Has the same shape as matchPattern1Target: it checks for functor z138415 on the first
		/// argument only.
		/// </summary>
		public Flowable matchPattern3Target(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
			{ 
				return bindPattern3Target(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two elements, bound in order; for the argument list (x y), z138411=x and
		/// m38412=y.
		/// </summary>
		public Flowable bindPattern3Target(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches an m38426 expression with exactly three arguments. It is tried before
		/// matchPattern4, which wants two arguments under the same functor.
		/// </summary>
		public Flowable matchPattern2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38426)) != null)
			{ 
				return bindPattern2Args(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the three arguments in order to m38442, m38450 and m38912. Pattern 1 uses the same
		/// three names, so the branch bodies and ifmethod read them the same way.
		/// </summary>
		public Flowable bindPattern2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38912,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches pattern 1: functor m38418, a z138415 first argument with two parts, then exactly
		/// three more arguments, e.g. (f (g x y) a b c).
		/// </summary>
		public Flowable matchPattern1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38418)) != null)
			{ 
				return matchPattern1Args(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Mirrors matchPattern3Args but uses continuation label 0, so the rest of the list is
		/// checked by bindPattern1Rest.
		/// </summary>
		public Flowable matchPattern1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The state array order {rest, env, globals} must match the casts in call, which
				// reads state[0], state[1] and state[2] in that order.
				return matchPattern1Target(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals })
				);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Label 0 continuation: it needs exactly three remaining arguments, bound after the
		/// target's two, so a successful pattern 1 frame holds five bindings.
		/// </summary>
		public Flowable bindPattern1Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38912,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks for functor z138415 on the first argument of a pattern 1 expression before its
		/// two parts are bound.
		/// </summary>
		public Flowable matchPattern1Target(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138415)) != null)
			{ 
				return bindPattern1Target(((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds exactly two parts to z138411 and m38412; any other count gives the empty stream,
		/// and the flatmap in matchPattern1Args then has no frames to continue.
		/// </summary>
		public Flowable bindPattern1Target(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38412,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects built in
		/// matchPattern1Args and matchPattern3Args. arg is a frame produced by the target matcher,
		/// and state holds the remaining arguments, env and globals. Labels other than 0 and 1
		/// return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{		
			Flowable m = null;
			switch(label)
			{case 0:
				m = bindPattern1Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1:
				m = bindPattern3Rest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return m;
		}
		
		/// <summary>
		/// Runs the code passed by label to the ifinternalfunction in evaluate's first branch; env
		/// already holds pattern 1's bindings. Both labels call z138419 with the pair (m38420
		/// result, z138423 result). The z138423 list is z138421 of m38442, m38462 applied to
		/// z138421 of m38450, and an m38564 group built on z138459.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{		
			Flowable m = null;
			// Label 81 starts the m38420 list with z138421 applied to the matched z138411 value.
			// In its m38564 group it passes z138421 of m38912 through z138463, together with
			// z138423 of the constant m5032.
			switch(label)
			{case 81 :
				m = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138411).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m39768).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
						(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38462).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
									(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z122407).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138463).apply(
													env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38912).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
														env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m5032).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
													(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
											(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
										(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))),
							(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
					(Flowable)null, globals);
				break;
			// Label 82 instead starts the m38420 list with z138403 of the constant z126659 rather
			// than a matched value. It also gives z138421 of m38912 straight to z138459, without
			// z138463.
			case 82 :
				m = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138419).apply(
					env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38420).apply(
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z126659).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.m39768).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
						(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
						env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138423).apply(
							env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38442).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
								env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38462).apply(
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38450).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
									(Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
									env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38564).apply(
										env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138459).apply(
											env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138403).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxxx.z122407).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc,
												env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.z138421).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq.xxxx.m38912).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
											(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil),
										(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil))),
							(Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)),
					(Flowable)null, globals);
				break;
			}
			// Labels other than 81 and 82 return null.
			return m;
		}
	}
}
