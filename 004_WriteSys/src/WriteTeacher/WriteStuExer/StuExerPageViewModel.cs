using System.Data.Entity;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using System.Windows.Controls;
using Assergs.Windows;

using WriteSys.Model;
using WriteSys.Utilities;
using WriteSys.WriteTeacher.TestManage.TestResultOnline;
using WriteSys.Views.MarkExer.ReadDetail;
using System.Windows.Controls.DataVisualization.Charting;
using Microsoft.Win32;
using FTPUtility;
using WriteSys.WriteTeacher.TestManage.TestEditor;
using WriteSys.Contracts.DataContracts;
using WriteSys.WriteTeacher.ClassManage.ParentReport.ParentReadRecord;
using WriteCalendar;
using System.ServiceModel;
using GalaSoft.MvvmLight.Messaging;
using System.ServiceModel.Channels;

namespace WriteSys.WriteTeacher.WriteStuExer
{
}
