/*
 * Matches the parts of an expression against pattern variables and filters each match with a guard
 * test, as steps the Kablok evaluator runs for a rule. Binder methods add one binding of a
 * variable to the matched expression and return the extended frame as the match result. Guard
 * methods adjoin that frame to the environment and run a test that applies the function bound to
 * z135583 to a bound variable and a second computed value. A single non-FALSE result keeps the
 * frame, while an empty or FALSE result drops it. The list walkers match the head of an argument
 * list here and pass the tail, with env and globals, to numbered delayed calls.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_directX_DirectDrawPalette_setEntries : ClosureAtom
	{
		/// <summary>
		/// Applies the z135583 function to a two-element list made of the value bound to m33094 and
		/// the result of calling the m35584 function with no arguments. Each cross with consFunc
		/// conses one piece onto the list, which ends in nil.
		/// </summary>
		public Flowable z136629(Environment env, Globals globals)
		{
			return ((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094))
				.cross((InternalFunction) Compound.consFunc, 
					((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584)).apply(Compound.nil, null, globals))
					.cross((InternalFunction) Compound.consFunc, 
						Compound.nil)), null, globals));
		}
		/// <summary>
		/// Binds m33094 to the matched expression and returns the new frame itself as the match
		/// result, so it can be passed straight to a guard.
		/// </summary>
		public Flowable m36630(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, exp));
			return cframe;
		}
		/// <summary>
		/// Guards a match with the m36624 test, which reads z133093. The frame must already bind
		/// z133093 when this runs, or the lookup in the test has nothing to find.
		/// </summary>
		public Flowable z136627(Flowable matchresult, Environment env, Globals globals)
		{
			// An earlier failed match comes in as the empty stream and is passed through without
			// running the test.
			if ((matchresult) == (KStream.theEmptyStream))
				return (KStream.theEmptyStream);
			Flowable qm775;
			// Adjoining the frame makes the match's bindings visible to the variable lookups in
			// the test.
			qm775 = (this.m36624(env.adjoin((Frame) matchresult), globals));
			if ((qm775) == (KStream.theEmptyStream))
			{
				qm775 = (KStream.theEmptyStream);
			}
			else if (qm775.isSingletonStream())
			{
				// The test result is compared by reference to Globals.FALSE, so only that exact
				// object rejects the match.
				if ((qm775) != (Globals.FALSE))
				{
					// On success, the frame that was matched is returned, not the test's value.
					qm775 = (matchresult);
				}
				else
				{
					qm775 = (KStream.theEmptyStream);
				}
			}
			else
			{
				// A test that yields more than one value is not judged here. Each value goes to
				// delayed call 8 along with the original match result.
				qm775 = (qm775).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 8, new object[] { matchresult }));
			}
			return qm775;
		}
		/// <summary>
		/// The same test shape as z136629, but it applies z135583 to the value of z133093 instead
		/// of m33094.
		/// </summary>
		public Flowable m36624(Environment env, Globals globals)
		{
			return ((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093))
				.cross((InternalFunction) Compound.consFunc, 
					((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584)).apply(Compound.nil, null, globals))
					.cross((InternalFunction) Compound.consFunc, 
						Compound.nil)), null, globals));
		}
		/// <summary>
		/// Binds z133093 to the matched expression, which is the variable that the m36624 and
		/// m36602 tests read.
		/// </summary>
		public Flowable z136625(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, exp));
			return cframe;
		}
		/// <summary>
		/// Entry point for a whole expression. It only goes on when the functor check against
		/// z133097 gives back a non-null expression.
		/// </summary>
		public Flowable z136621(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The expression returned by the check is cast to Compound, and its cdr, the part
			// after the head, becomes the list to match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
				return this.m36620(
					((Compound) exp).cdr, 
					cframe, 
					env, 
					globals);
			// A failed functor check means no match, which is reported as the empty stream.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first element with m36600. It then flatmaps each resulting frame into
		/// delayed call 7, carrying the rest of the list.
		/// </summary>
		public Flowable m36620(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return (this.m36600(exp.car, cframe, env, globals))
					.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 7, new object[] { exp.cdr, env, globals }));
			// An empty argument list cannot match, so it gives the empty stream rather than a
			// frame.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the head with z136603 and filters the result through the z136605 guard, which
		/// tests z133093. The tail goes to delayed call 6. On nil it yields the empty stream.
		/// </summary>
		public Flowable m36598(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return (this.z136605(this.z136603(exp.car, cframe, env, globals), env, globals))
					.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 6, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the head to m33094 with m36608 and keeps it only if the z136607 test passes. The
		/// tail goes to delayed call 5.
		/// </summary>
		public Flowable z136601(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return (this.m36610(this.m36608(exp.car, cframe, env, globals), env, globals))
					.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 5, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the head to z133195 with z136613 and checks it with the z136615 guard. The tail
		/// goes to delayed call 4.
		/// </summary>
		public Flowable m36606(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return (this.z136615(this.z136613(exp.car, cframe, env, globals), env, globals))
					.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 4, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last list step: it matches only a list of exactly one element. For example, (a) binds
		/// m33196 to a and is then tested, while nil or (a b) gives the empty stream.
		/// </summary>
		public Flowable z136611(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.z136619(this.z136617(exp.car, cframe, env, globals), env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guards a match with the m36616 test, which reads m33196. Results with more than one
		/// value are sent to delayed call 3.
		/// </summary>
		public Flowable z136619(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult) == (KStream.theEmptyStream))
				return (KStream.theEmptyStream);
			Flowable qm777;
			qm777 = (this.m36616(env.adjoin((Frame) matchresult), globals));
			if ((qm777) == (KStream.theEmptyStream))
			{
				qm777 = (KStream.theEmptyStream);
			}
			else if (qm777.isSingletonStream())
			{
				if ((qm777) != (Globals.FALSE))
				{
					qm777 = (matchresult);
				}
				else
				{
					qm777 = (KStream.theEmptyStream);
				}
			}
			else
			{
				qm777 = (qm777).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 3, new object[] { matchresult }));
			}
			return qm777;
		}
		/// <summary>
		/// Unlike the other tests, the second argument is computed, not plain. z135589 is applied
		/// to a list of the result of calling m35590 with no arguments and the constant m392. That
		/// result is then paired with the value of m33196 for z135583.
		/// </summary>
		public Flowable m36616(Environment env, Globals globals)
		{
			return ((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196))
				.cross((InternalFunction) Compound.consFunc, 
					((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135589)).apply(
						(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35590)).apply(
							Compound.nil, null, globals)
						
						.cross((InternalFunction) Compound.consFunc, 
							((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m392)
								.cross((InternalFunction) Compound.consFunc, 
									Compound.nil))), null, globals))
					.cross((InternalFunction) Compound.consFunc, 
						Compound.nil)), null, globals));
		}
		/// <summary>
		/// Binds m33196 to the matched expression, which is the one element allowed by z136611.
		/// </summary>
		public Flowable z136617(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33196, exp));
			return cframe;
		}
		/// <summary>
		/// Guard for z133195, using the m36612 test. Multi-valued test results go to delayed call
		/// 2.
		/// </summary>
		public Flowable z136615(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult) == (KStream.theEmptyStream))
				return (KStream.theEmptyStream);
			Flowable qm779;
			qm779 = (this.m36612(env.adjoin((Frame) matchresult), globals));
			if ((qm779) == (KStream.theEmptyStream))
			{
				qm779 = (KStream.theEmptyStream);
			}
			else if (qm779.isSingletonStream())
			{
				if ((qm779) != (Globals.FALSE))
				{
					qm779 = (matchresult);
				}
				else
				{
					qm779 = (KStream.theEmptyStream);
				}
			}
			else
			{
				qm779 = (qm779).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] { matchresult }));
			}
			return qm779;
		}
		/// <summary>
		/// Applies z135583 to the value of z133195 and the result of calling the m35584 function.
		/// </summary>
		public Flowable m36612(Environment env, Globals globals)
		{
			return ((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195))
				.cross((InternalFunction) Compound.consFunc, 
					((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584)).apply(Compound.nil, null, globals))
					.cross((InternalFunction) Compound.consFunc, 
						Compound.nil)), null, globals));
		}
		/// <summary>
		/// Binds z133195, the variable that m36612 reads once this frame is adjoined.
		/// </summary>
		public Flowable z136613(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133195, exp));
			return cframe;
		}
		/// <summary>
		/// Guard for the binding made by m36608, using the z136607 test on m33094. Multi-valued
		/// results go to delayed call 1.
		/// </summary>
		public Flowable m36610(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult) == (KStream.theEmptyStream))
				return (KStream.theEmptyStream);
			Flowable qm781;
			qm781 = (this.z136607(env.adjoin((Frame) matchresult), globals));
			if ((qm781) == (KStream.theEmptyStream))
			{
				qm781 = (KStream.theEmptyStream);
			}
			else if (qm781.isSingletonStream())
			{
				if ((qm781) != (Globals.FALSE))
				{
					qm781 = (matchresult);
				}
				else
				{
					qm781 = (KStream.theEmptyStream);
				}
			}
			else
			{
				qm781 = (qm781).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { matchresult }));
			}
			return qm781;
		}
		/// <summary>
		/// Gives the same call as z136629, applying z135583 to the value of m33094 and the result
		/// of the m35584 function.
		/// </summary>
		public Flowable z136607(Environment env, Globals globals)
		{
			return ((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094))
				.cross((InternalFunction) Compound.consFunc, 
					((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584)).apply(Compound.nil, null, globals))
					.cross((InternalFunction) Compound.consFunc, 
						Compound.nil)), null, globals));
		}
		/// <summary>
		/// Binds m33094 in the same way as m36630. This is the binder that z136601 uses.
		/// </summary>
		public Flowable m36608(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, exp));
			return cframe;
		}
		/// <summary>
		/// Guard used by m36598 through the m36602 test on z133093. Multi-valued results go to
		/// delayed call 0.
		/// </summary>
		public Flowable z136605(Flowable matchresult, Environment env, Globals globals)
		{
			if ((matchresult) == (KStream.theEmptyStream))
				return (KStream.theEmptyStream);
			Flowable qm783;
			qm783 = (this.m36602(env.adjoin((Frame) matchresult), globals));
			if ((qm783) == (KStream.theEmptyStream))
			{
				qm783 = (KStream.theEmptyStream);
			}
			else if (qm783.isSingletonStream())
			{
				if ((qm783) != (Globals.FALSE))
				{
					qm783 = (matchresult);
				}
				else
				{
					qm783 = (KStream.theEmptyStream);
				}
			}
			else
			{
				qm783 = (qm783).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { matchresult }));
			}
			return qm783;
		}
		/// <summary>
		/// Applies z135583 to the value of z133093 and the result of the m35584 function, the same
		/// call as m36624.
		/// </summary>
		public Flowable m36602(Environment env, Globals globals)
		{
			return ((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583)).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093))
				.cross((InternalFunction) Compound.consFunc, 
					((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584)).apply(Compound.nil, null, globals))
					.cross((InternalFunction) Compound.consFunc, 
						Compound.nil)), null, globals));
		}
	}
}
