				/*
				 * Drilling kinds as bit flags, each a distinct power of two, so values combine
				 * with bitwise OR; None sets no bit.
				 */
				using System;
				namespace CaltaFen.ROL.Query.DataAccess.Common
				{
					/// <summary>
					/// 钻取的类型
					/// </summary>
					[Flags]
					public enum DigType
					{
						None = 0, 
						DigUp = 1, //向上钻取
						DigRowUp = 2,
						DigColUp = 4, 
						DigDown = 8,//钻取下一级
						DigRowDown = 16, 
						DigColDown = 32,
						DeleteDim = 64,
						Custom = 128 //查询扩展的分析

					}
				}
