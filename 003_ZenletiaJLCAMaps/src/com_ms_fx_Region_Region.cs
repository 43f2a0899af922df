/*
 * Implements a closure that takes one argument list, matches its first element against eight
 * ordered patterns and evaluates the body tied to the first pattern that succeeds. Each pattern
 * except the last checks the functor xxxx.z131, then walks the arguments one at a time, binding
 * each to a variable in a Frame. Most positions are then tested by applying the function bound to
 * xxxx.z1103 in the environment extended by that frame. When a test yields several results, the
 * rest of the walk resumes through GenericInternalFunction objects whose integer label selects a
 * case in call, carrying the remaining arguments, environment and globals in an object array. A
 * failing pattern returns KStream.theEmptyStream, the only signal z14635 checks before it tries
 * the next pattern.
 */
namespace Zenletia.JLCA.Maps
{
	using System;

	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;

	using Scvsk = Zenletia.Kablok.Runtime;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx;
	
	/// <summary>
	/// Closure atom whose apply entry point, per-pattern matchers, argument tests and the call
	/// dispatcher together carry out the match. No fields are declared here; env is inherited from
	/// ClosureAtom and is the root of every environment the methods below look names up in.
	/// </summary>
	public  class com_ms_fx_Region_Region
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	
		/// <summary>
		/// The environment passed here is stored by ClosureAtom, and each lookupVariable call below
		/// runs on an environment derived from it through mmpat and adjoin.
		/// </summary>
		public com_ms_fx_Region_Region(Environment env) 
			: base(env)
		{}

		/// <summary>
		/// The exp parameter is not read. args are combined with the pattern xxxx.m8 by
		/// MUtils.mmpat into a new environment layered on the closure's env, and z14635 reads
		/// xxxx.m8 back from that environment to do the dispatch.
		/// </summary>
		public override Flowable apply(Scvsk.parser.sexpressions.compounds.Compound args, Flowable exp, Scvsk.evaluator.Globals globals)
		{
			Environment newEnv = MUtils.mmpat(xxxx.m8, args, env);
			return z14635(newEnv, globals);
		}

		public Flowable z14635(Environment env, Scvsk.evaluator.Globals globals)
		{
			// getHead takes the first element of the value bound to xxxx.m8; that single
			// expression is what every pattern below inspects.
			Sexp exp = (env.lookupVariable(xxxx.m8)).getHead();
			Scvsk.evaluator.streams.Flowable resultMatch = null;
			// Every test receives this same empty frame as its starting point, because the
			// matchers only reassign their own cframe parameter and never the caller's variable.
			Frame matchFrame = Scvsk.evaluator.environments.PairFrame.nil;
			// First pattern: functor xxxx.z131 with exactly five arguments, each of the last four
			// passing a z1103 test against z11973(). The else-if chain is the priority order, so
			// when two patterns accept the same input the earlier one wins.
			if ((resultMatch = m4656(exp, matchFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the result stream is adjoined; further frames produced
				// by multi-valued tests are dropped here.
				env = env.adjoin((Frame) resultMatch.getHead());
				// z14657 runs with z121, z125, m26, z127 and m28 bound to the five arguments in
				// that order.
				return (z14657(env, globals));
			} 
			else if ((resultMatch = m4680(exp, matchFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Second pattern: also five arguments, but the second is tested against m104
				// applied to m4660 and the third against z1391 combining that value with m392. It
				// is tried only after the first pattern has returned the empty stream.
				env = env.adjoin((Frame) resultMatch.getHead());
				// z14681 builds the same result expression as z14657 from the same five bindings.
				return z14681(env, globals);
			} 
			else if ((resultMatch = z14697(exp, matchFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Third pattern: exactly four arguments, the second and third tested against m104
				// applied to z14471, the fourth against z11973().
				env = env.adjoin((Frame) resultMatch.getHead());
				// m4698 uses z125, m26 and z127 only, since a four-argument match binds no m28.
				return (m4698(env, globals));
			} 
			else if ((resultMatch = m4714(exp, matchFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Fourth pattern: exactly four arguments with the same tests as the first three
				// positions of the second pattern, the fourth tested against z11973().
				env = env.adjoin((Frame) resultMatch.getHead());
				// z14715 builds the same result as m4698.
				return (z14715(env, globals));
			} 
			else if ((resultMatch = z14721(exp, matchFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Fifth pattern: exactly two arguments, the second bound to m76 and tested against
				// m104 applied to m4660.
				env = env.adjoin((Frame) resultMatch.getHead());
				// Returns z11985 applied to m1868 of the pair (m1986(), m1872 of a one-element
				// list holding z11873 of m76). Unlike the four- and five-argument bodies, there is
				// no forceAllSolutions call before the result is built.
				return (env.lookupVariable(xxxx.z11985).apply(env.lookupVariable(xxxx.m1868).apply(
					env.lookupVariable(xxxx.m1986).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m1872).apply(env.lookupVariable(xxxx.z11873).apply(env.lookupVariable(xxxx.m76).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
					Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
					Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
					Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
					Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals));
			}
			else if ((resultMatch = z14727(exp, matchFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Sixth pattern: exactly two arguments, the second tested against m104 applied to
				// z14471. Because the fifth pattern is tried first, a second argument passing both
				// tests takes the fifth body. Here the value of xxxx.z11815 is returned as it is.
				env = env.adjoin((Frame) resultMatch.getHead());
				return (env.lookupVariable(xxxx.z11815));
			}
			else if ((resultMatch = z14729(exp, matchFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Seventh pattern: exactly one argument, bound to z121 with no test at all.
				env = env.adjoin((Frame) resultMatch.getHead());
				// Same shape as the fifth body, but m1872 is applied to an empty list instead of a
				// list holding z11873 of an argument.
				return (env.lookupVariable(xxxx.z11985).apply(env.lookupVariable(xxxx.m1868).apply(
					env.lookupVariable(xxxx.m1986).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
					env.lookupVariable(xxxx.m1872).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
					Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
					Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals));
			}
			else if ((resultMatch = m4730(exp, Scvsk.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Last test: m4730 checks nothing and hands back the empty frame it receives, and
				// this branch yields Compound.nil. The Globals.FALSE in the final else is returned
				// only if this test too compares equal to the empty stream.
				env = env.adjoin((Frame) resultMatch.getHead());
				return (Scvsk.parser.sexpressions.compounds.Compound.nil);
			} else
				return (Scvsk.evaluator.Globals.FALSE);
		}

		/// <summary>
		/// Catch-all matcher: expr, env and globals are ignored and cframe is returned unchanged as
		/// the single match, with no functor or length check.
		/// </summary>
		public Flowable m4730(Sexp expr, Frame cframe, Environment env, Scvsk.evaluator.Globals globals){
			return(cframe);
		}


		/// <summary>
		/// Matches a z131 term with exactly one argument. wfeFunctorCheckExpression gives null when
		/// the functor check fails; a non-null result is cast to Compound and its cdr, the argument
		/// list, goes to m4728.
		/// </summary>
		public Flowable z14729(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if ((exp = Scvsk.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z131)) != null)
				return (m4728(((Scvsk.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			else
				return Scvsk.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a list of length one only: nil, or a list with a second element, yields the
		/// empty stream. For (a) the frame gains z121 = a and is returned; for (a b) the match
		/// fails.
		/// </summary>
		public Scvsk.evaluator.streams.Flowable m4728(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (!(exp == Scvsk.parser.sexpressions.compounds.Compound.nil )&& 
				exp.cdr == Scvsk.parser.sexpressions.compounds.Compound.nil )
			{
				// The single argument is recorded without any z1103 test, which is why this
				// pattern sits after every pattern that does test.
				cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z121, (Scvsk.evaluator.streams.Flowable) exp.car));
				return (cframe);
			}
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Matches a z131 term with exactly two arguments whose second passes the test in m4722;
		/// the argument list is handed to m4726.
		/// </summary>
		public Flowable z14727(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if ((exp = Scvsk.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z131)) != null)
				return (m4726(((Scvsk.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			else
				return Scvsk.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first argument to z121, then requires exactly one more element, which z14723
		/// binds to m76 and z14725 tests. For (a b) the frame holds z121 = a and m76 = b before the
		/// test; (a) and (a b c) both return the empty stream.
		/// </summary>
		public Scvsk.evaluator.streams.Flowable m4726(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z121, (Scvsk.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
			// Non-nil with a nil cdr means exactly one element remains, so this check fixes the
			// total argument count at two.
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (z14725( z14723(exp.car, cframe, env, globals), env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Filters a candidate frame through the test in m4722. An empty candidate stays empty.
		/// Otherwise the test runs in env extended by the frame: an empty result fails, a single
		/// value other than Globals.FALSE passes the frame through unchanged, and a single FALSE
		/// fails. A result of several values is flatmapped through call label 25, which keeps one
		/// copy of the frame for each non-FALSE value, so values (t FALSE t) make the frame appear
		/// twice.
		/// </summary>
		public Flowable z14725(Flowable matchresult, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Scvsk.evaluator.streams.Flowable retval = null;
				// The cast relies on the non-empty match result being the Frame returned by
				// z14723, so the bindings made so far are visible to the test.
				retval=m4722(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval ==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 25,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies the function bound to xxxx.z1103 to the two-element list (value of m76, m104
		/// applied to the constant xxxxx.z14471); z14725 reads the outcome as pass or fail.
		/// </summary>
		public Flowable m4722(Environment env, Scvsk.evaluator.Globals globals)
		{
			return
		    (env.lookupVariable(xxxx.z1103).apply(
		    env.lookupVariable(xxxx.m76).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    env.lookupVariable(xxxx.m104).apply(((Sexp) xxxxx.z14471).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Binds the second argument to m76 and returns the extended frame as the match; this step
		/// never fails, and the test follows in z14725.
		/// </summary>
		public Flowable z14723(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.m76, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}
		
		/// <summary>
		/// Matches a z131 term with exactly two arguments whose second passes the test in m4716; it
		/// is tried before z14727, which has the same shape.
		/// </summary>
		public Flowable z14721(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if ((exp = Scvsk.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z131)) != null)
				return (m4720(((Scvsk.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Same walk as m4726, binding z121 and then m76, but the m76 value is filtered by z14719
		/// against m4660 rather than z14471. For (a b c) the length check after z121 fails and the
		/// empty stream is returned.
		/// </summary>
		public Flowable m4720(Scvsk.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z121, (Scvsk.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (z14719(z14717(exp.car, cframe, env, globals), env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Same filter as z14725, using the test m4716 and continuation label 24, which returns the
		/// frame for each non-FALSE value.
		/// </summary>
		public Flowable z14719(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval= m4716(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 24,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of m76, m104 applied to xxxxx.m4660).
		/// </summary>
		public Flowable m4716(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
		    (env.lookupVariable(xxxx.z1103).apply(
		    env.lookupVariable(xxxx.m76).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    env.lookupVariable(xxxx.m104).apply(((Sexp) xxxxx.m4660).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the second argument under m76 for the z14719 filter.
		/// </summary>
		public Flowable z14717(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.m76, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Applies z11865 to a one-element list holding the value of m4326 and forces all of its
		/// solutions first, discarding the value. It then returns m1868 applied to two items:
		/// z11869 of (z11823 of m1870(), constant m4658), and m1872 of the list (z11873 of z125,
		/// z11873 of m26, z11873 of z127).
		/// </summary>
		public Flowable z14715(Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			((env.lookupVariable(xxxx.z11865)).apply((env.lookupVariable(xxxx.m4326)
				).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			// The three z11873 entries follow the argument order of the match, so swapping
			// bindings in the matchers would reorder this list.
			return (env.lookupVariable(xxxx.m1868)).apply((env.lookupVariable(xxxx.z11869)
				).apply((env.lookupVariable(xxxx.z11823)).apply((env.lookupVariable(xxxx.m1870)
				).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				((Sexp) xxxxx.m4658).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.m1872)).apply((env.lookupVariable(xxxx.z11873)
				).apply(env.lookupVariable(xxxx.z125).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.m26).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.z127).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Entry for the fourth pattern: after the z131 functor check, the argument list goes to
		/// z14713.
		/// </summary>
		public Flowable m4714(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			if ((exp = Scvsk.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z131)) != null)
				return (z14713(((Scvsk.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Binds the first argument to z121, the second to z125 through z14701, and filters that
		/// frame with z14703. Each surviving frame is then passed by call label 23 to z14699
		/// together with the rest of the list. For (a b c d), z121 = a and z125 = b, and z14699
		/// receives (c d). Fewer than two arguments fails here; the exact count is enforced later
		/// by m4704.
		/// </summary>
		public Flowable z14713(Scvsk.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z121, (Scvsk.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
			// exp.cdr, env and globals are stored in the GenericInternalFunction state array in
			// that order, matching how call unpacks state[0], state[1] and state[2].
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (z14703(z14701(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 23,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Third step of the fourth pattern: binds the next argument to m26 through m4706, filters
		/// with m4708, and continues via call label 22 into m4704. An empty remainder means too few
		/// arguments.
		/// </summary>
		public Flowable z14699(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (m4708(m4706(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 22,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Final step of the fourth pattern: exactly one argument must remain, which m4710 binds to
		/// z127 and m4712 tests. For the remainder (d) it succeeds; for (d e) it fails, so the
		/// pattern accepts four arguments and no more.
		/// </summary>
		public Flowable m4704(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (m4712(m4710(exp.car, cframe, env, globals), env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Filter for the z127 position: the same pass, fail and multi-value rules as z14725, using
		/// the test z14709 and label 21.
		/// </summary>
		public Flowable m4712(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=z14709(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 21,
				            new Object[]{matchresult}
				            )
				            );
                return(retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of z127, z11973 applied to no arguments).
		/// </summary>
		public Flowable z14709(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
		    (env.lookupVariable(xxxx.z1103).apply(
		    env.lookupVariable(xxxx.z127).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    env.lookupVariable(xxxx.z11973).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the fourth argument under z127.
		/// </summary>
		public Flowable m4710(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z127, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}


		/// <summary>
		/// Filter for the m26 position, using the test z14705 and label 20.
		/// </summary>
		public Flowable m4708(Flowable matchresult, Environment env,Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=z14705(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 20,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of m26, z1391 of the pair (m104 of xxxxx.m4660, constant
		/// xxxxx.m392)).
		/// </summary>
		public Flowable z14705(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.m26).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.z1391).apply(env.lookupVariable(xxxx.m104).apply(((Sexp) xxxxx.m4660).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			((Sexp) xxxxx.m392).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the third argument under m26.
		/// </summary>
		public Flowable m4706(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.m26, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Filter for the z125 position, using the test m4700 and label 19.
		/// </summary>
		public Flowable z14703(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=m4700(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 19,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of z125, m104 of xxxxx.m4660).
		/// </summary>
		public Flowable m4700(Scvsk.evaluator.environments.Environment env, Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.z125).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.m104).apply(((Sexp) xxxxx.m4660).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the second argument under z125.
		/// </summary>
		public Flowable z14701(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z125, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Result for the third pattern, identical in form to z14715: a forced z11865 call on
		/// m4326, then m1868 over the z11869 part and m1872 of z11873 applied to z125, m26 and
		/// z127.
		/// </summary>
		public Flowable m4698(Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			((env.lookupVariable(xxxx.z11865)).apply((env.lookupVariable(xxxx.m4326)
				).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			return (env.lookupVariable(xxxx.m1868)).apply((env.lookupVariable(xxxx.z11869)
				).apply((env.lookupVariable(xxxx.z11823)).apply((env.lookupVariable(xxxx.m1870)
				).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				((Sexp) xxxxx.m4658).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.m1872)).apply((env.lookupVariable(xxxx.z11873)
				).apply(env.lookupVariable(xxxx.z125).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.m26).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.z127).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Entry for the third pattern: after the z131 functor check, the argument list goes to
		/// m4696.
		/// </summary>
		public Flowable z14697(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			if ((exp = Scvsk.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z131)) != null)
				return (m4696(((Scvsk.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Binds the first argument to z121 and the second to z125 through m4684, filters with
		/// m4686, then continues via label 18 into m4682 with the rest. For (a b c d), m4682
		/// receives (c d) along with each surviving frame.
		/// </summary>
		public Flowable m4696(Scvsk.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z121, (Scvsk.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);

			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (m4686(m4684(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 18,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Third step of the third pattern: binds the next argument to m26 through z14689, filters
		/// with z14691, and continues via label 17 into z14687.
		/// </summary>
		public Flowable m4682(Scvsk.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, 
			Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (z14691(z14689(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 17,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Final step of the third pattern: exactly one argument must remain, bound to z127 by
		/// z14693 and tested by z14695, giving a total of four.
		/// </summary>
		public Flowable z14687(Scvsk.parser.sexpressions.compounds.Compound exp, 
			Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (z14695(z14693(exp.car, cframe, env, globals), env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Filter for the z127 position, using the test m4692 and label 16.
		/// </summary>
		public Flowable z14695(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=m4692(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 16,
				            new Object[]{matchresult}
				            )
				            );
                return(retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of z127, z11973()).
		/// </summary>
		public Flowable m4692(Scvsk.evaluator.environments.Environment env, Scvsk.evaluator.Globals globals)
		{
			return
		    (env.lookupVariable(xxxx.z1103).apply(
		    env.lookupVariable(xxxx.z127).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    env.lookupVariable(xxxx.z11973).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the fourth argument under z127.
		/// </summary>
		public Flowable z14693(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z127, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Filter for the m26 position, using the test m4688 and label 15.
		/// </summary>
		public Flowable z14691(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=m4688(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 15,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of m26, m104 of xxxxx.z14471).
		/// </summary>
		public Flowable m4688(Scvsk.evaluator.environments.Environment env, Scvsk.evaluator.Globals globals)
		{
			return
		    (env.lookupVariable(xxxx.z1103).apply(
		    env.lookupVariable(xxxx.m26).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    env.lookupVariable(xxxx.m104).apply(((Sexp) xxxxx.z14471).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the third argument under m26.
		/// </summary>
		public Flowable z14689(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.m26, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Filter for the z125 position, using the test z14683 and label 14.
		/// </summary>
		public Flowable m4686(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=z14683(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 14,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of z125, m104 of xxxxx.z14471).
		/// </summary>
		public Flowable z14683(Scvsk.evaluator.environments.Environment env, Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.z125).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.m104).apply(((Sexp) xxxxx.z14471).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the second argument under z125.
		/// </summary>
		public Flowable m4684(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z125, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Result for the second pattern. It matches z14657 and differs from the four-argument
		/// bodies only by a fourth z11873 entry for m28 in the m1872 list.
		/// </summary>
		public Flowable z14681(Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			((env.lookupVariable(xxxx.z11865)).apply((env.lookupVariable(xxxx.m4326)
				).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			return (env.lookupVariable(xxxx.m1868)).apply((env.lookupVariable(xxxx.z11869)
				).apply((env.lookupVariable(xxxx.z11823)).apply((env.lookupVariable(xxxx.m1870)
				).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				((Sexp) xxxxx.m4658).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.m1872)).apply((env.lookupVariable(xxxx.z11873)
				).apply(env.lookupVariable(xxxx.z125).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.m26).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.z127).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.m28).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Entry for the second pattern: after the z131 functor check, the argument list goes to
		/// z14679.
		/// </summary>
		public Flowable m4680(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if ((exp = Scvsk.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z131)) != null)
				return (z14679(((Scvsk.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Binds the first argument to z121 and the second to z125 through m4662, filters with
		/// m4664, then continues via label 13 into z14659 with the remaining arguments.
		/// </summary>
		public Scvsk.evaluator.streams.Flowable z14679(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z121, (Scvsk.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);

			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )			
				return (m4664(m4662(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 13,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Third step of the second pattern: binds the next argument to m26 through z14667, filters
		/// with z14669, and continues via label 12 into z14665.
		/// </summary>
		public Flowable z14659(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )			
				return (z14669(z14667(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 12,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Fourth step of the second pattern: binds the next argument to z127 through m4672,
		/// filters with m4674, and continues via label 11 into m4670.
		/// </summary>
		public Flowable z14665(Scvsk.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (m4674(m4672(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 11,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Final step of the second pattern: exactly one argument must remain, bound to m28 by
		/// m4676 and tested by m4678. For (a b c d e) this is e; a sixth argument makes the match
		/// fail.
		/// </summary>
		public Flowable m4670(Scvsk.parser.sexpressions.compounds.Compound exp, 
		 Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (m4678(m4676(exp.car, cframe, env, globals), env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Filter for the m28 position, using the test z14675 and label 10.
		/// </summary>
		public Flowable m4678(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=z14675(env.adjoin((Frame) matchresult), globals);
				if(retval==Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 10,
				            new Object[]{matchresult}
				            )
				            );
				return retval;
			}
		}

		/// <summary>
		/// Applies z1103 to (value of m28, z11973()).
		/// </summary>
		public Flowable z14675(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.m28).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.z11973).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the fifth argument under m28.
		/// </summary>
		public Flowable m4676(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.m28, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Filter for the z127 position, using the test z14671 and label 9.
		/// </summary>
		public Flowable m4674(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=z14671(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 9,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of z127, z11973()).
		/// </summary>
		public Flowable z14671(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.z127).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.z11973).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the fourth argument under z127.
		/// </summary>
		public Flowable m4672(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z127, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Filter for the m26 position, using the test m4666 and label 8.
		/// </summary>
		public Flowable z14669(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=m4666(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 8,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of m26, z1391 of the pair (m104 of xxxxx.m4660, xxxxx.m392)).
		/// </summary>
		public Flowable m4666(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
		    (env.lookupVariable(xxxx.z1103).apply(
		    env.lookupVariable(xxxx.m26).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    env.lookupVariable(xxxx.z1391).apply(env.lookupVariable(xxxx.m104).apply(((Sexp) xxxxx.m4660).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    ((Sexp) xxxxx.m392).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
		    Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the third argument under m26.
		/// </summary>
		public Flowable z14667(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.m26, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Filter for the z125 position, using the test z14661 and label 7.
		/// </summary>
		public Flowable m4664(Flowable matchresult, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=z14661(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 7,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of z125, m104 of xxxxx.m4660).
		/// </summary>
		public Flowable z14661(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.z125).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.m104).apply(((Sexp) xxxxx.m4660).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the second argument under z125.
		/// </summary>
		public Flowable m4662(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z125, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Result for the first pattern: forces z11865 on m4326, then returns m1868 over the z11869
		/// part and m1872 of z11873 applied to z125, m26, z127 and m28 in that order.
		/// </summary>
		public Flowable z14657(Environment env, Scvsk.evaluator.Globals globals)
		{
			((env.lookupVariable(xxxx.z11865)).apply((env.lookupVariable(xxxx.m4326)
				).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			return (env.lookupVariable(xxxx.m1868)).apply((env.lookupVariable(xxxx.z11869)
				).apply((env.lookupVariable(xxxx.z11823)).apply((env.lookupVariable(xxxx.m1870)
				).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				((Sexp) xxxxx.m4658).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.m1872)).apply((env.lookupVariable(xxxx.z11873)
				).apply(env.lookupVariable(xxxx.z125).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.m26).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.z127).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				(env.lookupVariable(xxxx.z11873)).apply(env.lookupVariable(xxxx.m28).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
				Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Entry for the first pattern: after the z131 functor check, the argument list goes to
		/// z14655.
		/// </summary>
		public Flowable m4656(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if ((exp = Scvsk.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z131)) != null)
				return (z14655(((Scvsk.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Binds the first argument to z121 and the second to z125 through m4638, filters with
		/// m4640, then continues via label 6 into m4636. A list of one element fails at the second
		/// non-nil check.
		/// </summary>
		public Scvsk.evaluator.streams.Flowable z14655(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
			{
				cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z121, (Scvsk.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);

			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (m4640(m4638(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 6,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Third step of the first pattern: binds the next argument to m26 through z14643, filters
		/// with z14645, and continues via label 5 into z14641.
		/// </summary>
		public Flowable m4636(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (z14645(z14643(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 5,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Fourth step of the first pattern: binds the next argument to z127 through m4648, filters
		/// with m4650, and continues via label 4 into m4646.
		/// </summary>
		public Flowable z14641(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (m4650(m4648(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(
				    this, 4,
				    new Object[]{exp.cdr, env, globals}
				    )
				    ));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Final step of the first pattern: exactly one argument must remain, bound to m28 by m4652
		/// and tested by m4654, so the pattern accepts five arguments and no more.
		/// </summary>
		public Flowable m4646(Scvsk.parser.sexpressions.compounds.Compound exp, 
		Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (exp != Scvsk.parser.sexpressions.compounds.Compound.nil  && exp.cdr == Scvsk.parser.sexpressions.compounds.Compound.nil )
				return (m4654(m4652(exp.car, cframe, env, globals), env, globals));
			else
				return (Scvsk.evaluator.streams.KStream.theEmptyStream);
		}

		/// <summary>
		/// Filter for the m28 position, using the test z14651 and label 3.
		/// </summary>
		public Flowable m4654(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=z14651(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 3,
				            new Object[]{matchresult}
				            )
				            );
				return retval;
			}
		}

		/// <summary>
		/// Applies z1103 to (value of m28, z11973()).
		/// </summary>
		public Flowable z14651(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.m28).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.z11973).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the fifth argument under m28.
		/// </summary>
		public Flowable m4652(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.m28, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Filter for the z127 position, using the test z14647 and label 2.
		/// </summary>
		public Flowable m4650(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=z14647(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new 
				            GenericInternalFunction(this, 2,
				            new Object[]{matchresult}));
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of z127, z11973()).
		/// </summary>
		public Flowable z14647(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.z127).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.z11973).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the fourth argument under z127.
		/// </summary>
		public Flowable m4648(Sexp exp, Frame cframe, Environment env, Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z127, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Filter for the m26 position, using the test m4642 and label 1.
		/// </summary>
		public Flowable z14645(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=m4642(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 1,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of m26, z11973()).
		/// </summary>
		public Flowable m4642(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.m26).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.z11973).apply(Scvsk.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the third argument under m26.
		/// </summary>
		public Flowable z14643(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.m26, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Filter for the z125 position, using the test z14637 and label 0.
		/// </summary>
		public Flowable m4640(Flowable matchresult, Environment env, Scvsk.evaluator.Globals globals)
		{
			if (matchresult == KStream.theEmptyStream )
				return (KStream.theEmptyStream );
			else
			{
				Flowable retval = null;
				retval=z14637(env.adjoin((Frame) matchresult), globals);
				if(retval == Scvsk.evaluator.streams.KStream.theEmptyStream )
				    retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				else
				    if (retval.isSingletonStream() )
				        if ( ! (retval==Scvsk.evaluator.Globals.FALSE))
				            retval = matchresult;
				        else
				            retval=Scvsk.evaluator.streams.KStream.theEmptyStream;
				    else
				        retval = retval.flatmap(new GenericInternalFunction(
				            this, 0,
				            new Object[]{matchresult}
				            )
				            );
				return (retval);
			}
		}

		/// <summary>
		/// Applies z1103 to (value of z125, z11973()); every position of the first pattern after
		/// the first uses this same comparison.
		/// </summary>
		public Flowable z14637(Scvsk.evaluator.environments.Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			return
			(env.lookupVariable(xxxx.z1103).apply(
			env.lookupVariable(xxxx.z125).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			env.lookupVariable(xxxx.z11973).apply(Scvsk.parser.sexpressions.compounds.Compound.nil,null,globals).cross(Scvsk.parser.sexpressions.compounds.Compound.consFunc,
			Scvsk.parser.sexpressions.compounds.Compound.nil)), null, globals));
		}

		/// <summary>
		/// Records the second argument under z125.
		/// </summary>
		public Flowable m4638(Sexp exp, Frame cframe, Environment env, 
		Scvsk.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Scvsk.evaluator.environments.Binding(xxxx.z125, (Scvsk.evaluator.streams.Flowable) exp));
			return (cframe);
		}

		/// <summary>
		/// Resumes a suspended match step for a GenericInternalFunction created in this class,
		/// chosen by its label. Filter labels receive one test value as arg and the candidate frame
		/// in state[0]. Continuation labels receive a surviving frame as arg and the remaining
		/// argument list, environment and globals in state[0] to state[2].
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Scvsk.evaluator.streams.Flowable retval = null;
			switch(label)
			{
			// Labels 0 to 3 belong to the filters of the first pattern; a non-FALSE test value
			// keeps the frame and FALSE drops it.
			case 0:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 1:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 2:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 3:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			// Labels 4 to 6 continue the first pattern's walk: 6 goes to m4636, 5 to z14641 and 4
			// to m4646, each starting from the frame that passed the previous filter.
			case 4:
				retval=m4646(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			case 5:
				retval=z14641(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			case 6:
				retval=m4636(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			// Labels 7 to 10 are the filters of the second pattern, with the same keep-or-drop
			// rule as labels 0 to 3.
			case 7:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 8:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 9:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 10:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			// Labels 11 to 13 continue the second pattern: 13 goes to z14659, 12 to z14665 and 11
			// to m4670.
			case 11:
				retval=m4670(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			case 12:
				retval=z14665(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			case 13:
				retval=z14659(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			// Labels 14 to 16 are the filters of the third pattern.
			case 14:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 15:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 16:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			// Labels 17 and 18 continue the third pattern: 18 goes to m4682 and 17 to z14687.
			case 17:
				retval=z14687(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			case 18:
				retval=m4682(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			// Labels 19 to 21 are the filters of the fourth pattern.
			case 19:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 20:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 21:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			// Labels 22 and 23 continue the fourth pattern: 23 goes to z14699 and 22 to m4704.
			case 22:
				retval=m4704(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			case 23:
				retval=z14699(
				    (Scvsk.parser.sexpressions.compounds.Compound)
				    state[0], (Frame) arg, (Environment)
				    state[1],
				    (Scvsk.evaluator.Globals)
				    state[2]);
				break;
			// Labels 24 and 25 filter the second argument of the fifth and sixth patterns
			// respectively.
			case 24:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			case 25:
				if(arg!=Scvsk.evaluator.Globals.FALSE)
				    retval=((Scvsk.evaluator.streams.Flowable)state[0]);
				else
				    return (Scvsk.evaluator.streams.KStream.theEmptyStream);
				break;
			
			}
			// A label outside 0 to 25 matches no case, and the initial null is returned.
			return (retval);
		}

	}
}
