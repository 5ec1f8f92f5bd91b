using System.Data.Entity;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Controls.DataVisualization.Charting;
using Microsoft.Win32;
using System.ServiceModel;
using GalaSoft.MvvmLight.Messaging;
using System.ServiceModel.Channels;

namespace WriteSys.WriteTeacher.WriteStuExer
{
}
