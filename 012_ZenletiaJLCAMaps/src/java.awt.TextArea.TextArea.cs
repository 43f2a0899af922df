/*
 * Matches a call expression whose functor is the m10858 symbol and whose argument list holds
 * exactly five elements, binding those elements in order to five pattern variables. z112673 checks
 * the functor and hands the argument list to m12672, which builds the frame. ifmethod routes the
 * numeric labels 59 to 68 to one method each.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	//(CONSTRUCTOR-INVOCATION  java.awt.TextArea  {java.awt.TextArea.TextArea}  java.awt.Component.TextComponent); package: ['java.awt.TextArea', 'TextArea']
	//for constructors we use the type name
	public partial class java_awt_TextArea_TextArea:ClosureAtom
	{
		/// <summary>
		/// Each label from 59 to 68 selects exactly one method; any other label leaves r null, so
		/// the caller gets null rather than KStream.theEmptyStream.
		/// </summary>
		public override Flowable ifmethod (int label, Environment env  , Globals globals)
		{
			Flowable r = null;
			switch (label) {
				case 67: {
					r = z112699 (env, globals);
					break;
				}
				case 68: {
					r = m12700 (env, globals);
					break;
				}
				case 65: {
					r = z112695 (env, globals);
					break;
				}
				case 66: {
					r = m12696 (env, globals);
					break;
				}
				case 63: {
					r = z112691 (env, globals);
					break;
				}
				case 64: {
					r = m12692 (env, globals);
					break;
				}
				case 61: {
					r = m12686 (env, globals);
					break;
				}
				case 62: {
					r = m12688 (env, globals);
					break;
				}
				case 59: {
					r = m12674 (env, globals);
					break;
				}
				case 60: {
					r = m12682 (env, globals);
					break;
				}	
			}
			return r;
		}
		public Flowable z112673 (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			 // A null result means exp is not headed by the m10858 functor; the cast to Compound
			 // below assumes that a non-null result is a compound.
			 exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.m10858);
			// Only the arguments (the cdr) are matched further; the functor itself gets no
			// binding.
			if (exp != null)
				return m12672 (((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable m12672 (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The count must be exactly 5, so four or six arguments fail here; for (a b c d e) the
			// frame gains z110851=a, z111083=b, z111091=c, z111097=d, z111103=e.
			if (exp.Length() == 5) {
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z110851, exp.car));
				// The list advances past each consumed element before the next binding, which
				// keeps the bindings in argument order.
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z111083, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z111091, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z111097, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu02_nmtq.xxxx.z111103, exp.car));
				exp = exp.cdr;
				// The extended frame is itself the match result; callers tell success from failure
				// by comparing with KStream.theEmptyStream.
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
