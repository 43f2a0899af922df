/*
 * Takes the argument expression bound by a pattern match and rewrites it, by its shape, into calls
 * built from functions looked up in the environment. An expression headed by the functor
 * Symbols.xxxx.m232 with six arguments binds all six to variables and continues through
 * ifinternalfunction. That continuation carries labels which ifmethod maps back to mapStructure
 * and defineStructure. One argument binds only Symbols.xxxx.z127 and goes to mapSingleValue, and
 * other input falls through to a branch returning Compound.nil. The structure methods share
 * helpers for references, the type expression and field assignments, and read the variables bound
 * by bindStructureFields.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using k = Zenletia.Kablok.Runtime.evaluator.Globals;
using cons = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq;


namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_SCROLLINFO_SCROLLINFO : ClosureAtom
	{
		public com_ms_win32_SCROLLINFO_SCROLLINFO(env env) : base(env)
		{
		}
		
		/// <summary>
		/// Matches args against the pattern Symbols.xxxx.m8 in the closure's inherited environment
		/// and hands the extended environment to mapArguments.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, k globals)
		{
			env scrollInfo = null;
			scrollInfo = MUtils.mmpat(Symbols.xxxx.m8, args, env);
			return this.mapArguments(scrollInfo, globals);
		}

		public Flowable mapArguments(env scrollInfo, k globals)
		{
			// Only the head of the value bound to Symbols.xxxx.m8 is examined.
			Sexp expr = scrollInfo.lookupVariable(Symbols.xxxx.m8).getHead();
			Flowable solution = null;
			Frame cframe = PairFrame.nil;
			
			// Matchers are tried most specific first: six-argument form, single-argument form,
			// then the catch-all. Each returns KStream.theEmptyStream on failure, otherwise a
			// frame that is adjoined to the environment.
			if ((solution = matchStructure(expr, cframe, scrollInfo, globals)) != KStream.theEmptyStream)
			{
				scrollInfo = scrollInfo.adjoin((Frame)solution.getHead());
				// Applies z14055 to the list (value of z127, result of m4056 called with no
				// arguments) and flatmaps the results into ifinternalfunction, whose labels 4 and
				// 3 ifmethod resolves to mapStructure and defineStructure.
				return scrollInfo.lookupVariable(Symbols.xxxx.z14055).apply(scrollInfo.lookupVariable(Symbols.xxxx.z127).cross(Compound.consFunc, scrollInfo.lookupVariable(Symbols.xxxx.m4056).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4, 3, this, scrollInfo, globals));
			}
			else if((solution = matchSingleValue(expr, cframe, scrollInfo, globals)) != KStream.theEmptyStream)
			{
				scrollInfo = scrollInfo.adjoin((Frame)solution.getHead());
				return mapSingleValue(scrollInfo, globals);
			}
			else if ((solution = matchAnything(expr, PairFrame.nil, scrollInfo, globals)) != KStream.theEmptyStream)
			{
				// matchAnything binds nothing, so this branch yields only the empty list.
				scrollInfo = scrollInfo.adjoin((Frame)solution.getHead());
				return Compound.nil;
			}
			
			// Reached only if even the catch-all frame compares equal to KStream.theEmptyStream.
			return k.FALSE;
		}
		
		/// <summary>
		/// Catch-all matcher: ignores expr and returns the given frame unchanged.
		/// </summary>
		public Flowable matchAnything(Sexp expr, Frame cframe, env env, k globals)
		{
			return cframe;
		}

		public Flowable mapSingleValue(env scrollInfo, k globals)
		{
			// Applies z113 to the one-element list holding z14319's value and forces every
			// solution, so the call runs before the type expression is built; its results are
			// discarded.
			scrollInfo.lookupVariable(Symbols.xxxx.z113).apply(scrollInfo.lookupVariable(Symbols.xxxx.z14319).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			
			return structureType(scrollInfo, globals);
		}

		public Flowable matchSingleValue(Sexp exp, Frame cframe, env env, k globals)
		{
			// A null result is treated as a failed match; otherwise the functor is dropped and
			// only the arguments are counted.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m232);
			if (exp != null)
			{
				return bindSingleValue(((Compound)exp).cdr, cframe, env, globals);    // dropping the first element (i.e. consider it as a functor)
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for exactly one element: (x) binds z127 to x, while () or (x y) give the
		/// empty stream.
		/// </summary>
		public Flowable bindSingleValue(Compound exp, Frame cframe, env env, k globals)
		{
			// only one argument
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z127, exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Assigns the five bound values as fields of implicitReference, then returns m234 applied
		/// to z1235 of (m4054(), m236()).
		/// </summary>
		public Flowable mapStructure(env env, k globals )
		{
			// Fields z13807, m4358, m4348, m4368, m4378 pair in order with variables m2118,
			// z12119, m2120, z13511, z14395; forcing runs the assignments before the return value
			// is built.
			MUtils.theexecuting(new Compound(Symbols.xxxx.z14045, Compound.nil), env.lookupVariable(Symbols.xxxx.m4046)).apply(
				fieldAssignment(implicitReference(env, globals), Symbols.xxxxx.z13807, env.lookupVariable(Symbols.xxxx.m2118), env, globals).cross(Compound.consFunc,
				fieldAssignment(implicitReference(env, globals), Symbols.xxxxx.m4358, env.lookupVariable(Symbols.xxxx.z12119), env, globals).cross(Compound.consFunc,
				fieldAssignment(implicitReference(env, globals), Symbols.xxxxx.m4348, env.lookupVariable(Symbols.xxxx.m2120), env, globals).cross(Compound.consFunc,
				fieldAssignment(implicitReference(env, globals), Symbols.xxxxx.m4368, env.lookupVariable(Symbols.xxxx.z13511), env, globals).cross(Compound.consFunc,
				fieldAssignment(implicitReference(env, globals), Symbols.xxxxx.m4378, env.lookupVariable(Symbols.xxxx.z14395), env, globals).cross(Compound.consFunc, Compound.nil))))),
				null, globals).forceAllSolutions();

			return env.lookupVariable(Symbols.xxxx.m234).apply(env.lookupVariable(Symbols.xxxx.z1235).apply(env.lookupVariable(Symbols.xxxx.m4054).apply(Compound.nil, null, globals).cross(Compound.consFunc,
				env.lookupVariable(Symbols.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Defines z14399, then runs statements that call z14047 on m4048, set the structure
		/// reference to structureType via z14049, and assign the same five fields as mapStructure
		/// on structureReference.
		/// </summary>
		public Flowable defineStructure(env env, k globals )
		{
			((Sexp)env.defineVariable(Symbols.xxxx.z14399,
				env.lookupVariable(Symbols.xxxx.z14043).apply(Symbols.xxxxx.m4400.cross(Compound.consFunc,
					env.lookupVariable(Symbols.xxxx.m16).apply(env.lookupVariable(Symbols.xxxx.z117).apply(env.lookupVariable(Symbols.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
						Symbols.xxxxx.m4320.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals))).forceAllSolutions();
			// z14399 must already be defined here, because every structureReference call in this
			// list reads it.
			MUtils.theexecuting(new Compound(Symbols.xxxx.z14045, Compound.nil), env.lookupVariable(Symbols.xxxx.m4046)).apply(
				env.lookupVariable(Symbols.xxxx.z14047).apply(env.lookupVariable(Symbols.xxxx.m4048).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
				env.lookupVariable(Symbols.xxxx.z14049).apply(structureReference(env, globals).cross(Compound.consFunc, structureType(env, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
				fieldAssignment(structureReference(env, globals), Symbols.xxxxx.z13807, env.lookupVariable(Symbols.xxxx.m2118), env, globals).cross(Compound.consFunc,
				fieldAssignment(structureReference(env, globals), Symbols.xxxxx.m4358, env.lookupVariable(Symbols.xxxx.z12119), env, globals).cross(Compound.consFunc,
				fieldAssignment(structureReference(env, globals), Symbols.xxxxx.m4348, env.lookupVariable(Symbols.xxxx.m2120), env, globals).cross(Compound.consFunc,
				fieldAssignment(structureReference(env, globals), Symbols.xxxxx.m4368, env.lookupVariable(Symbols.xxxx.z13511), env, globals).cross(Compound.consFunc,
				fieldAssignment(structureReference(env, globals), Symbols.xxxxx.m4378, env.lookupVariable(Symbols.xxxx.z14395), env, globals).cross(Compound.consFunc, Compound.nil))))))),
				null, globals).forceAllSolutions();
			return structureReference(env, globals);
		}

		/// <summary>
		/// Builds m234(z1235(m16(z117(m18()), m4320), m236())); the inner m16 expression matches
		/// the one defineStructure passes with m4400 when defining z14399.
		/// </summary>
		private Flowable structureType(env env, k globals)
		{
			return env.lookupVariable(Symbols.xxxx.m234).apply(env.lookupVariable(Symbols.xxxx.z1235).apply(env.lookupVariable(Symbols.xxxx.m16).apply(env.lookupVariable(Symbols.xxxx.z117).apply(env.lookupVariable(Symbols.xxxx.m18).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc,
				Symbols.xxxxx.m4320.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
					env.lookupVariable(Symbols.xxxx.m236).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Wraps z14399's value with m32, so it is valid only after defineStructure has defined
		/// that variable.
		/// </summary>
		private Flowable structureReference(env env, k globals)
		{
			return env.lookupVariable(Symbols.xxxx.m32).apply(env.lookupVariable(Symbols.xxxx.z14399).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		private Flowable implicitReference(env env, k globals)
		{
			return env.lookupVariable(Symbols.xxxx.z14053).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Builds z14049(m16(owner, field), m32(value)), giving value the same m32 wrapping
		/// structureReference applies.
		/// </summary>
		private Flowable fieldAssignment(Flowable owner, Sexp field, Flowable value, env env, k globals)
		{
			return env.lookupVariable(Symbols.xxxx.z14049).apply(env.lookupVariable(Symbols.xxxx.m16).apply(owner.cross(Compound.consFunc,
				field.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
					env.lookupVariable(Symbols.xxxx.m32).apply(value.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable matchStructure(Sexp exp, Frame cframe, env env, k globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.xxxx.m232);
			if (exp != null)
			{
				return bindStructureFields(((Compound)exp).cdr, cframe, env, globals);    // dropping the first element (i.e. consider it as a functor)
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly six elements and binds them by position while walking cdr; any other
		/// length returns the empty stream.
		/// </summary>
		public Flowable bindStructureFields(Compound exp, Frame cframe, env env, k globals)
		{
			if (exp.Length() == 6)
			{
				// The first element goes to z127, the same variable the single-argument form
				// binds.
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z127, exp.car));
				exp = exp.cdr;

				// The remaining five feed the field assignments, so their order decides placement:
				// for (a b c d e f), b is assigned to field z13807 and f to m4378.
				cframe = cframe.addBinding(new Binding(Symbols.xxxx.m2118, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z12119, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(Symbols.xxxx.m2120, exp.car));
				exp = exp.cdr;

				cframe = cframe.addBinding(new Binding(Symbols.xxxx.z13511, exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding(new Binding(Symbols.xxxx.z14395, exp.car));

                return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 3 runs defineStructure, label 4 runs mapStructure, and any other label returns
		/// null.
		/// </summary>
		public override Flowable ifmethod(int label, env env, k globals)
		{
			switch (label)
			{
				case 3:
					return defineStructure(env, globals);
				case 4:
					return mapStructure(env, globals);
			}
			
			return null;
		}
	}
}
