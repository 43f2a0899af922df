/*
 * Runs the matching steps for one group of rules. Binder methods add a binding for the matched
 * subexpression to the frame and return that frame. Functor-check methods confirm the head of a
 * compound and pass its argument list on to list matchers. Guard methods adjoin the candidate
 * frame to the environment, evaluate an expression there and keep the frame only when the outcome
 * is not Globals.FALSE. Failure at every step is the KStream.theEmptyStream object, so it is
 * compared by reference. List matchers match and guard the head element, then hand the tail on
 * through flatmap with a numbered delayed method, so matching continues once for each surviving
 * frame.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MapNames = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq;

namespace Zenletia.JLCA.Maps
{
	public partial class java_util_Arrays_fill : ClosureAtom
	{
		/// <summary>
		/// Guard for the binding that m62860 adds, since z162859 reads m58916 from the adjoined
		/// environment.
		/// </summary>
		public Flowable m62862(Flowable matchresult, Environment env, Globals globals)
		{
			// An empty stream means the match step before this one failed, so the guard is
			// skipped. Any other value is cast to Frame below.
			if (matchresult == KStream.theEmptyStream)
         {
				return KStream.theEmptyStream;
			}
         else
         {
				Flowable result = null;
				// Adjoining the frame makes the variables bound during matching visible to the
				// lookups in z162859.
				result = z162859(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
            {
					result = KStream.theEmptyStream;
				}
            else
            {
					// A single result decides the guard at once. Any value other than
					// Globals.FALSE keeps the frame unchanged, while a singleton FALSE turns the
					// match into the empty stream.
					if (result.isSingletonStream())
               {
						if (result != Globals.FALSE)
                  {
							result = matchresult;
						}
                  else
                  {
							result = KStream.theEmptyStream;
						}
					}
               else
               {
						// With several results, each one goes to delayed method 135 along with the
						// frame captured in lambdaArgs, and flatmap merges what those calls
						// return.
						var kStreamsDisjunction = result;
						var methodWithDelayeds = this;
						var methodWithDelayedId = 135;
						var lambdaArgs = new object[1];
						lambdaArgs[0]=matchresult;
						result = kStreamsDisjunction.flatmap(new GenericInternalFunction(methodWithDelayeds,methodWithDelayedId,lambdaArgs));
					}
				}
				return result;
			}
		}
		public Flowable z162859(Environment env, Globals globals)
		{
			// Builds the two-element list (value of m58916, z161989 applied to (z158945 applied to
			// (z13921), m984)) from consFunc and nil. It then applies the function bound to m58936
			// to that list.
			return env.lookupVariable(MapNames.xxxx.m58936).apply(env.lookupVariable(MapNames.xxxx.m58916).cross((InternalFunction)Compound.consFunc, env.lookupVariable(MapNames.xxxx.z161989).apply(env.lookupVariable(MapNames.xxxx.z158945).apply(((Sexp)MapNames.xxxxx.z13921).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)MapNames.xxxxx.m984).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// Binder that records the whole expression under m58916 and returns the extended frame as
		/// the match result. No input makes it fail.
		/// </summary>
		public Flowable m62860(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
         cframe=cframe.addBinding(new Binding(MapNames.xxxx.m58916, exp));
			return cframe;
		}
		public Flowable z162857(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp lacks the z158835 functor. Otherwise
			// exp is a Compound whose cdr is the argument list.
			if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, MapNames.xxxx.z158835))!=(Sexp)null)
         {
				return m62856(((Compound)exp).cdr, cframe, env, globals);
			}
         else
         {
         	return KStream.theEmptyStream;
			}
		}
		public Flowable m62856(Compound exp, Frame cframe, Environment env, Globals globals)
		{
         // Accepts exactly two arguments. For (a b) it binds z158831 to a and m58832 to b, while
         // (a) or (a b c) gives the empty stream.
         if (exp.Length() == 2){
            cframe=cframe.addBinding(new Binding(MapNames.xxxx.z158831, exp.car));
            exp=exp.cdr;
            cframe=cframe.addBinding(new Binding(MapNames.xxxx.m58832, exp.car));
            exp=exp.cdr;
            return cframe;
         }else{
				return KStream.theEmptyStream;
         }
		}
		public Flowable m62854(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same functor check as z162857, but for z158847, with the arguments handed to
			// z162853.
			if ((exp= WfeHelper.wfeFunctorCheckExpression(exp, MapNames.xxxx.z158847))!=(Sexp)null)
         {
				return z162853(((Compound)exp).cdr, cframe, env, globals);
			}
         else
         {
         	return KStream.theEmptyStream;
			}
		}
		public Flowable z162853(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails here instead of yielding the unchanged frame.
			if (exp != Compound.nil)
         {
				// m62836 matches the head element and guard m62838 checks it before any later
				// element is looked at.
				var kStreamsIterator1 = m62838(m62836(exp.car, cframe, env, globals), env, globals);
				var methodWithDelayeds = this;
				var methodWithDelayedId = 134;
				// Delayed method 134 receives each surviving frame with the tail, env and globals,
				// so the remaining elements are matched starting from that frame.
				var lambdaArgs = new object[3];
				lambdaArgs[0]=exp.cdr;
				lambdaArgs[1]=env;
				lambdaArgs[2]=globals;
				return kStreamsIterator1.flatmap(new GenericInternalFunction(methodWithDelayeds, methodWithDelayedId, lambdaArgs));
			}
         else
         {
				return KStream.theEmptyStream;
         }
		}
		public Flowable m62834(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Uses the same head-then-tail scheme as z162853. Here z162841 binds the head under
			// z158917, z162843 guards it and delayed method 133 carries the tail.
			if (exp != Compound.nil)
         {
				var kStreamsIterator1 = z162843(z162841(exp.car, cframe, env, globals), env, globals);
				var methodWithDelayeds = this;
				var methodWithDelayedId = 133;
				var lambdaArgs = new object[3];
				lambdaArgs[0]=exp.cdr;
				lambdaArgs[1]=env;
				lambdaArgs[2]=globals;
				return kStreamsIterator1.flatmap(new GenericInternalFunction(methodWithDelayeds, methodWithDelayedId, lambdaArgs));
			}
         else
         {
				return KStream.theEmptyStream;
         }
		}
		public Flowable z162839(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Uses the same scheme again, with m62846 binding m58918, guard m62848 and delayed
			// method 132.
			if (exp != Compound.nil)
         {
				var kStreamsIterator1 = m62848(m62846(exp.car, cframe, env, globals), env, globals);
				var methodWithDelayeds = this;
				var methodWithDelayedId = 132;
				var lambdaArgs = new object[3];
				lambdaArgs[0]=exp.cdr;
				lambdaArgs[1]=env;
				lambdaArgs[2]=globals;
				return kStreamsIterator1.flatmap(new GenericInternalFunction(methodWithDelayeds, methodWithDelayedId, lambdaArgs));
			}
         else
         {
				return KStream.theEmptyStream;
         }
		}
		public Flowable m62844(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a one-element list. For (x) it binds x under z158919 through m62850 and
			// returns whatever guard m62852 yields, while nil or (x y) gives the empty stream.
			if (exp != Compound.nil&&exp.cdr==Compound.nil)
         {
				return m62852(m62850(exp.car, cframe, env, globals), env, globals);
			}
         else
         {
				return KStream.theEmptyStream;
         }
		}
		/// <summary>
		/// Guard for the z158919 binding. It uses the same decision steps as m62862, but evaluates
		/// z162849 and sends multi-valued results to delayed method 131.
		/// </summary>
		public Flowable m62852(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
         {
				return KStream.theEmptyStream;
			}
         else
         {
				Flowable result = null;
				result = z162849(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
            {
					result = KStream.theEmptyStream;
				}
            else
            {
					// With one result, e.g. Globals.FALSE, the match becomes empty. Any other
					// single value returns the frame unchanged.
					if (result.isSingletonStream())
               {
						if (result != Globals.FALSE)
                  {
							result = matchresult;
						}
                  else
                  {
							result = KStream.theEmptyStream;
						}
					}
               else
               {
						var kStreamsDisjunction = result;
						var methodWithDelayeds = this;
						var methodWithDelayedId = 131;
						var lambdaArgs = new object[1];
						lambdaArgs[0]=matchresult;
						result = kStreamsDisjunction.flatmap(new GenericInternalFunction(methodWithDelayeds,methodWithDelayedId,lambdaArgs));
					}
				}
				return result;
			}
		}
		public Flowable z162849(Environment env, Globals globals)
		{
			// Applies the function bound to m58936 to (value of z158919, z158945 applied to the
			// one-element list (z13921)).
			return env.lookupVariable(MapNames.xxxx.m58936).apply(env.lookupVariable(MapNames.xxxx.z158919).cross((InternalFunction)Compound.consFunc, env.lookupVariable(MapNames.xxxx.z158945).apply(((Sexp)MapNames.xxxxx.z13921).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable m62850(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
         cframe=cframe.addBinding(new Binding(MapNames.xxxx.z158919, exp));
			return cframe;
		}
		/// <summary>
		/// Guard for the m58918 binding that m62846 adds. It evaluates z162845 and sends
		/// multi-valued results to delayed method 130.
		/// </summary>
		public Flowable m62848(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
         {
				return KStream.theEmptyStream;
			}
         else
         {
				Flowable result = null;
				// The cast assumes any non-empty match result here is the Frame returned by
				// m62846.
				result = z162845(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
            {
					result = KStream.theEmptyStream;
				}
            else
            {
					if (result.isSingletonStream())
               {
						if (result != Globals.FALSE)
                  {
							result = matchresult;
						}
                  else
                  {
							result = KStream.theEmptyStream;
						}
					}
               else
               {
						var kStreamsDisjunction = result;
						var methodWithDelayeds = this;
						var methodWithDelayedId = 130;
						var lambdaArgs = new object[1];
						lambdaArgs[0]=matchresult;
						result = kStreamsDisjunction.flatmap(new GenericInternalFunction(methodWithDelayeds,methodWithDelayedId,lambdaArgs));
					}
				}
				return result;
			}
		}
		public Flowable z162845(Environment env, Globals globals)
		{
			// Applies m58936 to (value of m58918, result of z160521 applied to nil, meaning it is
			// called with no arguments).
			return env.lookupVariable(MapNames.xxxx.m58936).apply(env.lookupVariable(MapNames.xxxx.m58918).cross((InternalFunction)Compound.consFunc, env.lookupVariable(MapNames.xxxx.z160521).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable m62846(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
         cframe=cframe.addBinding(new Binding(MapNames.xxxx.m58918, exp));
			return cframe;
		}
		/// <summary>
		/// Guard for the z158917 binding that z162841 adds. It evaluates m62840 and sends
		/// multi-valued results to delayed method 129.
		/// </summary>
		public Flowable z162843(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
         {
				return KStream.theEmptyStream;
			}
         else
         {
				Flowable result = null;
				result = m62840(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
            {
					result = KStream.theEmptyStream;
				}
            else
            {
					if (result.isSingletonStream())
               {
						if (result != Globals.FALSE)
                  {
							result = matchresult;
						}
                  else
                  {
							result = KStream.theEmptyStream;
						}
					}
               else
               {
						var kStreamsDisjunction = result;
						var methodWithDelayeds = this;
						var methodWithDelayedId = 129;
						var lambdaArgs = new object[1];
						lambdaArgs[0]=matchresult;
						result = kStreamsDisjunction.flatmap(new GenericInternalFunction(methodWithDelayeds,methodWithDelayedId,lambdaArgs));
					}
				}
				return result;
			}
		}
		public Flowable m62840(Environment env, Globals globals)
		{
			// Builds the same shape as z162845 but reads z158917 as the first argument before
			// applying m58936.
			return env.lookupVariable(MapNames.xxxx.m58936).apply(env.lookupVariable(MapNames.xxxx.z158917).cross((InternalFunction)Compound.consFunc, env.lookupVariable(MapNames.xxxx.z160521).apply((Compound)Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable z162841(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
         cframe=cframe.addBinding(new Binding(MapNames.xxxx.z158917, exp));
			return cframe;
		}
		/// <summary>
		/// Guard for the frame from m62836. It evaluates z162835 in the adjoined environment and
		/// sends multi-valued results to delayed method 128.
		/// </summary>
		public Flowable m62838(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
         {
				return KStream.theEmptyStream;
			}
         else
         {
				Flowable result = null;
				result = z162835(env.adjoin((Frame)matchresult), globals);
				if (result == KStream.theEmptyStream)
            {
					result = KStream.theEmptyStream;
				}
            else
            {
					if (result.isSingletonStream())
               {
						// A singleton that is not Globals.FALSE keeps the original frame, so the
						// evaluated value itself is dropped.
						if (result != Globals.FALSE)
                  {
							result = matchresult;
						}
                  else
                  {
							result = KStream.theEmptyStream;
						}
					}
               else
               {
						var kStreamsDisjunction = result;
						var methodWithDelayeds = this;
						var methodWithDelayedId = 128;
						var lambdaArgs = new object[1];
						lambdaArgs[0]=matchresult;
						result = kStreamsDisjunction.flatmap(new GenericInternalFunction(methodWithDelayeds,methodWithDelayedId,lambdaArgs));
					}
				}
				return result;
			}
		}
	}
}
