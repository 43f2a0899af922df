/*
 * Matches s-expressions against rule patterns and yields a stream of binding frames: a returned
 * Frame is a success and KStream.theEmptyStream is a failure. Entry matchers such as z170877,
 * m70866 and m70852 check the expression's functor, then walk its argument list one element at a
 * time. Each step matches the head element and passes every resulting frame, with the remaining
 * tail, env and globals, to a GenericInternalFunction continuation through flatmap. A head element
 * is either bound to a variable in the frame or checked as a nested form whose two arguments are
 * bound. Guard steps then evaluate a test in env extended with the frame, and keep, drop or fan
 * out that frame depending on the test's result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using matcher = Zenletia.Kablok.Runtime.matcher;
using utils = Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_dxmedia_Preferences_set : ClosureAtom
	{
		/// <summary>
		/// Final step of a match: it succeeds by returning the accumulated frame unchanged and
		/// ignores expr, env and globals.
		/// </summary>
		public streams.Flowable m70878(Sexp expr, environments.Frame cframe, environments.Environment env, Globals globals)
		{
            return cframe;

		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp lacks the z166783 functor, so that case
		/// fails with the empty stream. Otherwise exp is replaced by the checked result, and the
		/// arguments after the functor (its cdr) go to m70876.
		/// </summary>
		public streams.Flowable z170877(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
			{
				return this.m70876(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the head argument with z170869 and filters it with the guard z170871. Each
		/// surviving frame is sent through flatmap, with the tail, to the continuation at index 27.
		/// An empty argument list fails.
		/// </summary>
		public streams.Flowable m70876(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, compounds.Compound.nil) == false)
			{
				streams.Flowable matches = this.z170871(this.z170869(exp.car,cframe,env,globals),env,globals);
				// The continuation gets the rest of the arguments plus env and globals, while
				// flatmap supplies each frame in turn.
				object[] args = new object[]{exp.cdr,env,globals};
                return matches.flatmap(new utils.GenericInternalFunction(this,(int)27,args));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exactly one argument remains: the list is non-nil and its cdr is nil.
		/// For example, (a) matches, but () and (a b) give the empty stream. The single element is
		/// bound by z170873 and then checked by the guard z170875.
		/// </summary>
		public streams.Flowable z170867(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, compounds.Compound.nil) == false && object.ReferenceEquals(exp.cdr, compounds.Compound.nil) == true)
			{
				return this.z170875(this.z170873(exp.car,cframe,env,globals),env,globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// An empty input means an earlier step already failed, so the failure passes straight
		/// through. Otherwise the test from m70872 runs in env adjoined with the frame, so the test
		/// can see the frame's bindings.
		/// </summary>
		public streams.Flowable z170875(streams.Flowable matchresult, environments.Environment env, Globals globals)
		{
			if (object.ReferenceEquals(matchresult, streams.KStream.theEmptyStream) == true)
			{
				return streams.KStream.theEmptyStream;
			}
			else
			{
                streams.Flowable result = null;
               result = this.m70872(env.adjoin((environments.Frame) matchresult),globals);
				// If the test produces no result, the frame is dropped.
				if (object.ReferenceEquals(result, streams.KStream.theEmptyStream) == true)
				{
					result = streams.KStream.theEmptyStream;
				}
				else
				{
					// With one result, the frame survives unless that result is the very
					// Globals.FALSE object. The check is by reference, so any other single value
					// counts as true.
					if (result.isSingletonStream() == true)
					{
						if (object.ReferenceEquals(result, Globals.FALSE) == false)
						{
							result = matchresult;
						}
						else
						{
							result = streams.KStream.theEmptyStream;
						}
					}
					else
					{
                        // With several results, each one is passed by flatmap, together with the
                        // original frame, to the continuation at index 26.
                        object[] args = {matchresult};
						result = result.flatmap(new utils.GenericInternalFunction(this,(int)26,args));
					}
				}
				return result;
			}
		}
		
		/// <summary>
		/// Applies the function bound to m66744 to a two-element argument list. The first item is
		/// the value of z167125 as seen through the adjoined frame. The second is the result of
		/// applying the function bound to z166745 to a one-element list holding xxxxx.z12455. Both
		/// lists are built by crossing with Compound.consFunc onto Compound.nil.
		/// </summary>
		public streams.Flowable m70872(environments.Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455.cross(compounds.Compound.consFunc,compounds.Compound.nil),null,globals).cross(compounds.Compound.consFunc,compounds.Compound.nil)),null,globals);
		}
		
		public streams.Flowable z170873(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			  // Binds the whole element under z167125, the variable that m70872 reads. The cast
			  // throws if exp is not a Flowable.
			  cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(streams.Flowable) exp));
			  return cframe;
		}
		
		/// <summary>
		/// Has the same guard shape as z170875, but runs the test m70868 and sends multiple results
		/// to the continuation at index 25.
		/// </summary>
		public streams.Flowable z170871(streams.Flowable matchresult, environments.Environment env, Globals globals)
		{
			if (object.ReferenceEquals(matchresult, streams.KStream.theEmptyStream) == true)
			{
				return streams.KStream.theEmptyStream;
			}
			else
			{
				streams.Flowable result = null;
				result = this.m70868(env.adjoin((environments.Frame) matchresult),globals);
				if (object.ReferenceEquals(result, streams.KStream.theEmptyStream) == true)
				{
					result = streams.KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream() == true)
					{
						if (object.ReferenceEquals(result, Globals.FALSE) == false)
						{
							result = matchresult;
						}
						else
						{
							result = streams.KStream.theEmptyStream;
						}
					}
					else
					{
                        object[] args = {matchresult};
						result = result.flatmap(new utils.GenericInternalFunction(this,(int)25,args));
					}
				}
				return result;
			}
		}
		
		public streams.Flowable m70868(environments.Environment env, Globals globals)
		{
			// Is the same test as m70872, except that the first argument is the value of m67124,
			// which z170869 binds.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455.cross(compounds.Compound.consFunc,compounds.Compound.nil),null,globals).cross(compounds.Compound.consFunc,compounds.Compound.nil)),null,globals);
		}
		
		public streams.Flowable z170869(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			  // Binds the element under m67124 so that m70868's test can read it.
			  cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(streams.Flowable) exp));
			  return cframe;
		}
		
		public streams.Flowable m70866(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Checks for the m66754 functor. On a match, its arguments go to z170865; otherwise
			// the result is the empty stream.
			if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
			{
				return this.z170865(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable z170865(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, compounds.Compound.nil) == false)
			{
				// The head argument must be the nested form checked by z170855, which binds its
				// two parts. No guard runs at this step, and each resulting frame continues with
				// the tail at index 24.
				streams.Flowable matches = this.z170855(exp.car,cframe,env,globals);
				object[] args = new object[]{exp.cdr,env,globals};
				return matches.flatmap(new utils.GenericInternalFunction(this,(int)24,args));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable z170853(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, compounds.Compound.nil) == false)
			{
				// Follows the same pattern as m70876, but binds through m70858, guards with m70860
				// and continues at index 23.
				streams.Flowable matches = this.m70860(this.m70858(exp.car,cframe,env,globals),env,globals);
				object[] args = new object[]{exp.cdr,env,globals};
				return matches.flatmap(new utils.GenericInternalFunction(this,(int)23,args));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable m70856(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Matches exactly one remaining argument, like z170867, but binds through m70862 and
			// guards with m70864.
			if (object.ReferenceEquals(exp, compounds.Compound.nil) == false && object.ReferenceEquals(exp.cdr, compounds.Compound.nil) == true)
			{
				return this.m70864(this.m70862(exp.car,cframe,env,globals),env,globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Has the same guard logic as z170875, but uses the test z170861 and continuation index
		/// 22.
		/// </summary>
		public streams.Flowable m70864(streams.Flowable matchresult, environments.Environment env, Globals globals)
		{
			if (object.ReferenceEquals(matchresult, streams.KStream.theEmptyStream) == true)
			{
				return streams.KStream.theEmptyStream;
			}
			else
			{
                streams.Flowable result = null;
               result = this.z170861(env.adjoin((environments.Frame) matchresult),globals);
				if (object.ReferenceEquals(result, streams.KStream.theEmptyStream) == true)
				{
					result = streams.KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream() == true)
					{
                        if (ReferenceEquals(result, Globals.FALSE) == false)
                        {
                            result = matchresult;
                        }
                        else
						{
							result = streams.KStream.theEmptyStream;
						}
					}
					else
					{
                        object[] args = {matchresult};
						result = result.flatmap(new utils.GenericInternalFunction(this,(int)22,args));
					}
				}
				return result;
			}
		}
		
		public streams.Flowable z170861(environments.Environment env, Globals globals)
		{
			// Is the same expression as m70872: it reads z167125 and applies the m66744 function.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455.cross(compounds.Compound.consFunc,compounds.Compound.nil),null,globals).cross(compounds.Compound.consFunc,compounds.Compound.nil)),null,globals);
		}
		
		public streams.Flowable m70862(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			  // Binds under z167125, which z170861 reads.
			  cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125,(streams.Flowable) exp));
			  return cframe;
		}
		
		/// <summary>
		/// Has the same guard logic, but uses the test z170857 and continuation index 21.
		/// </summary>
		public streams.Flowable m70860(streams.Flowable matchresult, environments.Environment env, Globals globals)
		{
			if (object.ReferenceEquals(matchresult, streams.KStream.theEmptyStream) == true)
			{
				return streams.KStream.theEmptyStream;
			}
			else
			{
				streams.Flowable result = null;
				result = this.z170857(env.adjoin((environments.Frame) matchresult),globals);
				if (object.ReferenceEquals(result, streams.KStream.theEmptyStream) == true)
				{
					result = streams.KStream.theEmptyStream;
				}
				else
				{
					if (result.isSingletonStream() == true)
					{
						if (object.ReferenceEquals(result, Globals.FALSE) == false)
						{
							result = matchresult;
						}
						else
						{
							result = streams.KStream.theEmptyStream;
						}
					}
					else
					{
                        object[] args = {matchresult};
						result = result.flatmap(new utils.GenericInternalFunction(this,(int)21,args));
					}
				}
				return result;
			}
		}
		
		public streams.Flowable z170857(environments.Environment env, Globals globals)
		{
			// Is the same expression as m70868, reading m67124.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455.cross(compounds.Compound.consFunc,compounds.Compound.nil),null,globals).cross(compounds.Compound.consFunc,compounds.Compound.nil)),null,globals);
		}
		
		public streams.Flowable m70858(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			  // Binds under m67124, which z170857 reads.
			  cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124,(streams.Flowable) exp));
			  return cframe;
		}
		
		public streams.Flowable z170855(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Matches the nested form by checking for the m66778 functor and then handing its
			// arguments to m70854.
			if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
			{
				return this.m70854(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable m70854(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Succeeds only with exactly two arguments. For example, (x y) binds x to z166775 and
			// y to z166751 in the frame returned by addBinding. Any other count fails with the
			// empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775,(streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751,(streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable m70852(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Checks for the same functor as z170877, z166783, but sends its arguments to z170851
			// instead of m70876.
			if ((exp = matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
			{
				return this.z170851(((compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable z170851(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, compounds.Compound.nil) == false)
			{
				// Binds the head through m70844 and guards it with m70846, then continues with the
				// tail at index 20. An empty list fails.
				streams.Flowable matches = this.m70846(this.m70844(exp.car,cframe,env,globals),env,globals);
				object[] args = new object[]{exp.cdr,env,globals};
				return matches.flatmap(new utils.GenericInternalFunction(this,(int)20,args));
			}
			else
			{
				return streams.KStream.theEmptyStream;
			}
		}
		
		//class com_ms_dxmedia_Preferences_set
	}
}
